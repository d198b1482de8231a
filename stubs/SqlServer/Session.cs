// Stand-in for Microsoft SQL Server (which can't run here): it speaks TDS and hands the SQL on to PostgreSQL.
// One TdsSession per client connection, holding one Npgsql connection: login, SQL batches, RPC calls to
// PostgreSQL functions, sp_executesql, DeriveParameters, transactions, and cancelling the back-end query
// when the client goes away or sends an attention.
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using System.Threading.Channels;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class FuncArg
{
    public string Name;
    public char Mode;            // i in, o out, b inout, v variadic, t table column
    public string Type;          // format_type: "character varying"
    public string CastType;      // pg_catalog."varchar" (no typmod: "character" would mean char(1)); null for pseudo-types
    public uint TypeOid;
}

sealed class FuncInfo
{
    public uint Oid;
    public string Schema, Name;
    public char Kind;            // f function, p procedure
    public bool RetSet;
    public uint RetType;
    public int NArgDefaults;
    public List<FuncArg> Args = new();
    public IEnumerable<FuncArg> InArgs => Args.Where(a => a.Mode is 'i' or 'b' or 'v');
    public bool UsesCursors => RetType == ResultSet.RefCursor || Args.Any(a => a.Mode is 'o' or 'b' or 't' && a.TypeOid == ResultSet.RefCursor);
    public string QualifiedName => TdsSession.QuoteIdent(Schema) + "." + TdsSession.QuoteIdent(Name);
}

sealed class TdsSession
{
    readonly NetworkStream stream;
    readonly Config cfg;
    readonly ushort spid;
    readonly TdsWriter w;
    readonly Channel<TdsMessage> inbox = Channel.CreateUnbounded<TdsMessage>();
    readonly CancellationTokenSource closed = new();
    CancellationTokenSource current;                 // the running request
    readonly object gate = new();
    int attentionsAcked;

    NpgsqlConnection pg;
    string loginDb = "master", currentDb = "master";
    bool inTdsTransaction;
    long txDescriptor;
    static long txCounter;

    // pending DONE-type token: written with MORE once anything follows it
    (byte token, ushort status, ushort cmd, long count)? pending;

    static readonly ConcurrentDictionary<string, List<FuncInfo>> funcCache = new();

    public TdsSession(TcpClient client, Config cfg, ushort spid)
    {
        this.cfg = cfg;
        this.spid = spid;
        stream = client.GetStream();
        w = new TdsWriter(stream, spid);
    }

    void Log(string msg) => Program.Log($"[{spid}] {msg}");

    // ------------------------------------------------------------------ packets in
    async Task<TdsMessage> ReadMessageAsync(CancellationToken ct)
    {
        var hdr = new byte[8];
        var data = new MemoryStream();
        TdsMessage msg = null;
        while (true)
        {
            if (!await ReadExactAsync(hdr, ct)) return null;
            int len = (hdr[2] << 8) | hdr[3];
            if (len < 8) throw new InvalidDataException("bad TDS packet length");
            var payload = new byte[len - 8];
            if (!await ReadExactAsync(payload, ct)) return null;
            msg ??= new TdsMessage { Type = hdr[0], Status = hdr[1] };
            data.Write(payload);
            if (data.Length > 512L * 1024 * 1024) throw new InvalidDataException("TDS message too large");
            if ((hdr[1] & 0x01) != 0) break;
        }
        msg.Data = data.ToArray();
        return msg;
    }

    async Task<bool> ReadExactAsync(byte[] buf, CancellationToken ct)
    {
        int off = 0;
        while (off < buf.Length)
        {
            int n = await stream.ReadAsync(buf.AsMemory(off), ct);
            if (n == 0) return false;
            off += n;
        }
        return true;
    }

    // Reads requests while others run, so that an attention or a disconnect can cancel the running one.
    async Task ReadLoopAsync()
    {
        try
        {
            while (true)
            {
                var msg = await ReadMessageAsync(closed.Token);
                if (msg == null) break;
                if (msg.Type == Tds.PktAttention) lock (gate) current?.Cancel();
                await inbox.Writer.WriteAsync(msg);
            }
        }
        catch (Exception) { }
        finally
        {
            lock (gate) { closed.Cancel(); current?.Cancel(); }
            inbox.Writer.TryComplete();
        }
    }

    // ------------------------------------------------------------------ session
    public async Task RunAsync()
    {
        try
        {
            var pre = await ReadMessageAsync(CancellationToken.None);
            if (pre == null) return;
            if (pre.Type == Tds.PktPrelogin)
            {
                await SendPreloginAsync();
                pre = await ReadMessageAsync(CancellationToken.None);
                if (pre == null) return;
            }
            if (pre.Type != Tds.PktLogin7) throw new InvalidDataException($"expected LOGIN7, got packet type 0x{pre.Type:X2}");
            if (!await LoginAsync(pre.Data)) return;

            _ = Task.Run(ReadLoopAsync);
            await foreach (var msg in inbox.Reader.ReadAllAsync())
            {
                if (msg.Type == Tds.PktAttention)
                {
                    if (attentionsAcked > 0) { attentionsAcked--; continue; }
                    w.Done(Tds.TokDone, Tds.DoneAttn, 0, 0);
                    await w.SendAsync();
                    continue;
                }
                CancellationTokenSource cts;
                lock (gate)
                {
                    if (closed.IsCancellationRequested) break;
                    cts = current = new CancellationTokenSource();
                }
                try { await HandleAsync(msg, cts.Token); }
                finally { lock (gate) current = null; cts.Dispose(); }
            }
        }
        finally
        {
            closed.Cancel();
            if (pg != null) { try { await pg.DisposeAsync(); } catch { } }
        }
    }

    async Task SendPreloginAsync()
    {
        // VERSION, ENCRYPTION (2 = not supported: no TLS), INSTOPT, THREADID, MARS
        var opts = new (byte id, byte[] data)[]
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
            (3, BitConverter.GetBytes((uint)Environment.CurrentManagedThreadId)), (4, new byte[] { 0 }),
        };
        int off = opts.Length * 5 + 1;
        foreach (var (id, data) in opts)
        {
            w.U8(id); w.U8((byte)(off >> 8)); w.U8((byte)off); w.U8((byte)(data.Length >> 8)); w.U8((byte)data.Length);
            off += data.Length;
        }
        w.U8(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
        await w.SendAsync();
    }

    /// <summary>
    /// Only the user, application and database names are read from LOGIN7. The password is ignored,
    /// and every login reaches PostgreSQL as the configured user, whereas SQL Server authenticates
    /// each login.
    /// </summary>
    async Task<bool> LoginAsync(byte[] d)
    {
        var r = new TdsReader(d);
        r.Pos = 8; int packetSize = (int)r.U32();
        string Str(int at) { var rr = new TdsReader(d, at); int ib = rr.U16(), cch = rr.U16(); return cch == 0 ? "" : new TdsReader(d, ib).Utf16(cch); }
        string user = Str(40), app = Str(48), database = Str(68);
        if (string.IsNullOrEmpty(database)) database = "master";
        try
        {
            pg = await OpenAsync(database, CancellationToken.None);
        }
        catch (Exception e)
        {
            Log($"login of {user} ({app}) to {database} refused: {e.Message}");
            string msg = e is PostgresException { SqlState: "3D000" }
                ? $"Cannot open database \"{database}\" requested by the login. The login failed."
                : $"Cannot open database \"{database}\" requested by the login: {e.Message}";
            // 18456 rather than SQL Server's 4060: SqlClient retries a 4060 (transient) login after 10 seconds
            w.Message(false, 18456, 1, 14, msg, "", 1);
            w.Done(Tds.TokDone, Tds.DoneError, 0, 0);
            await w.SendAsync();
            return false;
        }
        loginDb = currentDb = database;
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        w.EnvChange(1, database, "master");
        w.Message(true, 5701, 2, 0, $"Changed database context to '{database}'.", "", 1);
        w.EnvChange(2, "us_english", "");
        w.EnvChangeBytes(7, Tds.Collation, Array.Empty<byte>());
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), w.PacketSize.ToString());
        w.Done(Tds.TokDone, 0, 0, 0);
        await w.SendAsync();
        w.PacketSize = packetSize;
        Log($"login {user} ({app}) to {database}");
        return true;
    }

    // GETDATE() is the server machine's local time: the session runs in this process's time zone.
    static string timeZone = System.Text.RegularExpressions.Regex.IsMatch(TimeZoneInfo.Local.Id, @"^[A-Za-z0-9_+\-/]+$") ? TimeZoneInfo.Local.Id : null;

    async Task<NpgsqlConnection> OpenAsync(string database, CancellationToken ct)
    {
        var c = new NpgsqlConnection(cfg.ConnectionString(cfg.MapDatabase(database)));
        try { await c.OpenAsync(ct); }
        catch { await c.DisposeAsync(); throw; }
        if (timeZone != null)
        {
            try { await using var cmd = new NpgsqlCommand($"SET TimeZone TO '{timeZone}'", c); await cmd.ExecuteNonQueryAsync(ct); }
            catch (PostgresException e) { Log($"time zone {timeZone} not known to PostgreSQL ({e.MessageText}); using the server's"); timeZone = null; }
        }
        return c;
    }

    async Task HandleAsync(TdsMessage msg, CancellationToken ct)
    {
        pending = null;
        bool ok = true;
        try
        {
            if ((msg.Status & 0x18) != 0) await ResetAsync((msg.Status & 0x08) != 0);
            if (pg == null || pg.FullState.HasFlag(System.Data.ConnectionState.Broken) || pg.State != System.Data.ConnectionState.Open)
                pg = await OpenAsync(currentDb, ct);
            switch (msg.Type)
            {
                case Tds.PktSqlBatch:
                {
                    int hdr = BitConverter.ToInt32(msg.Data, 0);
                    string sql = Encoding.Unicode.GetString(msg.Data, hdr, msg.Data.Length - hdr);
                    if (cfg.LogSql) Log("batch: " + sql);
                    await RunBatchAsync(sql, ct);
                    break;
                }
                case Tds.PktRpc:
                {
                    var rpcs = Rpc.ReadAll(msg.Data);
                    foreach (var rpc in rpcs)
                    {
                        if (cfg.LogSql) Log($"rpc {rpc.Name ?? "#" + rpc.ProcId}({string.Join(", ", rpc.Params)})");
                        await RunRpcAsync(rpc, ct);
                    }
                    break;
                }
                case Tds.PktTransaction:
                    await TransactionAsync(msg.Data, ct);
                    break;
                // Every other packet type, bulk load among them, gets an error here, while SQL
                // Server accepts bulk load packets.
                default:
                    Error(50000, $"TDS packet type 0x{msg.Type:X2} is not supported by the SQL Server stand-in.");
                    Done(Tds.TokDone, Tds.DoneError, 0, 0);
                    break;
            }
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            ok = false;
        }
        catch (Exception e) when (!closed.IsCancellationRequested)
        {
            Log($"request failed: {e.Message}");
            Error(50000, e.Message);
            Done(Tds.TokDone, Tds.DoneError, 0, 0);
            if (e is NpgsqlException && pg != null && pg.State != System.Data.ConnectionState.Open) { try { await pg.DisposeAsync(); } catch { } pg = null; }
        }
        if (closed.IsCancellationRequested) return;
        if (!ok)
        {
            // cancelled by an attention: answer it (the client skips everything up to this DONE)
            if (!w.SentPart) w.Discard();
            pending = null;
            await RecoverAsync();
            w.Done(Tds.TokDone, Tds.DoneAttn, 0, 0);
            attentionsAcked++;
            await w.SendAsync();
            return;
        }
        if (pending == null) w.Done(Tds.TokDone, 0, 0, 0);
        else FlushPending(false);
        await w.SendAsync();
    }

    /// <summary>
    /// A reset only rolls back a transaction begun through a TDS request and goes back to the login
    /// database. SQL Server's reset also clears session settings and temporary objects.
    /// </summary>
    async Task ResetAsync(bool rollback)
    {
        if (rollback && inTdsTransaction) { await InternalAsync("ROLLBACK"); inTdsTransaction = false; }
        if (currentDb != loginDb && pg != null)
        {
            try
            {
                var c = await OpenAsync(loginDb, CancellationToken.None);
                await pg.DisposeAsync();
                pg = c;
                currentDb = loginDb;
            }
            catch (Exception e) { Log("reset to " + loginDb + " failed: " + e.Message); }
        }
    }

    // ------------------------------------------------------------------ response helpers
    void Done(byte token, ushort status, ushort cmd, long count)
    {
        FlushPending(true);
        pending = (token, status, cmd, count);
    }

    void FlushPending(bool more)
    {
        if (pending is { } p) w.Done(p.token, (ushort)(p.status | (more ? Tds.DoneMore : 0)), p.cmd, p.count);
        pending = null;
    }

    /// <summary>
    /// Every error goes out with state 1 and severity 16, while SQL Server's severity and state
    /// depend on the error.
    /// </summary>
    void Error(int number, string message, string proc = "", int line = 1)
    {
        FlushPending(true);
        w.Message(false, number, 1, 16, message, proc, line);
    }

    /// <summary>
    /// A SQLSTATE without an entry here is reported as 50000, not as the number SQL Server would
    /// give for the same failure.
    /// </summary>
    static int ErrorNumber(PostgresException e) => e.SqlState switch
    {
        "42883" => 2812, "42P01" => 208, "42703" => 207, "3D000" => 911, "42P04" => 1801, "23505" => 2627,
        "23503" => 547, "23502" => 515, "22P02" => 245, "22012" => 8134, "42601" => 102, "22001" => 8152,
        _ => 50000
    };

    /// <summary>After a failed statement: no aborted transaction is left behind.</summary>
    async Task RecoverAsync()
    {
        // Any failed statement rolls back the whole PostgreSQL transaction and ends an open client
        // transaction. In SQL Server most statement errors leave the transaction open unless
        // XACT_ABORT is on.
        if (pg == null || pg.State != System.Data.ConnectionState.Open) return;
        try { await InternalAsync("ROLLBACK"); }
        catch (Exception e) { Log("rollback after error failed: " + e.Message); }
        if (inTdsTransaction)
        {
            inTdsTransaction = false;
            FlushPending(true);
            w.EnvChangeBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(txDescriptor));
        }
    }

    async Task InternalAsync(string sql)
    {
        await using var cmd = new NpgsqlCommand(sql, pg);
        await cmd.ExecuteNonQueryAsync();
    }

    // ------------------------------------------------------------------ SQL batches
    async Task RunBatchAsync(string sql, CancellationToken ct)
    {
        List<Stmt> stmts;
        try { stmts = Translator.Translate(sql, cfg.MaintenanceDb); }
        catch (TranslateException e)
        {
            Error(137, e.Message);
            Done(Tds.TokDone, Tds.DoneError, 0, 0);
            return;
        }
        if (!await RunStatementsAsync(stmts, null, Tds.TokDone, "", ct))
            Done(Tds.TokDone, Tds.DoneError, 0, 0);
    }

    async Task<bool> RunStatementsAsync(List<Stmt> stmts, Dictionary<string, RpcParam> prms, byte doneToken, string proc, CancellationToken ct)
    {
        foreach (var st in stmts)
        {
            if (cfg.LogSql) Log("  pg: " + st);
            if (st.UseDatabase != null)
            {
                if (!await UseAsync(st.UseDatabase, proc, ct)) return false;
                continue;
            }
            if (st.UsesSysDatabases)
                await InternalAsync($"CREATE COLLATION IF NOT EXISTS {Translator.CiCollation} (provider = icu, locale = 'und-u-ks-level2', deterministic = false)");
            var args = st.ParamNames.Select(n => prms[n]).ToList();
            var r = await ExecAsync(st.Sql, args.Select(p => ToNpgsql(p, typed: true)).ToList(), proc, ct);
            // The first failing statement ends the rest of the batch here, whereas SQL Server goes
            // on with the next statement after most errors.
            if (r == null) return false;
            foreach (var rs in r.Value.sets) WriteResult(rs, doneToken);
            if (r.Value.sets.Count == 0)
            {
                var (type, affected) = (r.Value.type, r.Value.affected);
                ushort cmd = type switch
                {
                    StatementType.Insert => Tds.CmdInsert, StatementType.Update => Tds.CmdUpdate,
                    StatementType.Delete => Tds.CmdDelete, StatementType.Select => Tds.CmdSelect, _ => 0
                };
                bool counts = type is StatementType.Insert or StatementType.Update or StatementType.Delete or StatementType.Merge
                    or StatementType.Copy or StatementType.CreateTableAs or StatementType.Move or StatementType.Select;
                Done(doneToken, counts ? Tds.DoneCount : (ushort)0, cmd, counts ? affected : 0);
                if (type == StatementType.Other) InvalidateFunctions();
            }
            await w.FlushPartialAsync(ct);
        }
        return true;
    }

    void WriteResult(ResultSet rs, byte doneToken)
    {
        FlushPending(true);
        rs.WriteTo(w);
        Done(doneToken, Tds.DoneCount, Tds.CmdSelect, rs.Rows.Count);
    }

    async Task<bool> UseAsync(string db, string proc, CancellationToken ct)
    {
        NpgsqlConnection c;
        try { c = await OpenAsync(db, ct); }
        catch (Exception e)
        {
            Error(911, e is PostgresException { SqlState: "3D000" }
                ? $"Database '{db}' does not exist. Make sure that the name is entered correctly." : e.Message, proc);
            return false;
        }
        // A database switch closes the old PostgreSQL connection, which drops any open transaction
        // with its uncommitted work, and reports the client transaction as ended. SQL Server keeps
        // a transaction open across USE.
        if (inTdsTransaction) { inTdsTransaction = false; FlushPending(true); w.EnvChangeBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(txDescriptor)); }
        await pg.DisposeAsync();
        pg = c;
        string old = currentDb;
        currentDb = db;
        FlushPending(true);
        w.EnvChange(1, db, old);
        w.Message(true, 5701, 1, 0, $"Changed database context to '{db}'.", proc, 1);
        return true;
    }

    /// <summary>A value for PostgreSQL: binary as bytea; strings (and, unless typed, everything else) as untyped
    /// text that PostgreSQL converts like a literal; typed: numbers, dates, bits with their own type.</summary>
    static NpgsqlParameter ToNpgsql(RpcParam p, bool typed = false)
    {
        if (p.Binary != null) return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bytea, Value = p.Binary };
        if (typed && p.PgType != NpgsqlDbType.Unknown) return new NpgsqlParameter { NpgsqlDbType = p.PgType, Value = p.IsNull ? DBNull.Value : p.Typed };
        return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = p.IsNull ? DBNull.Value : p.Text };
    }

    /// <summary>Runs one statement; its rows come back as result sets. Null after an error (already written).</summary>
    async Task<(List<ResultSet> sets, StatementType type, long affected)?> ExecAsync(string sql, List<NpgsqlParameter> args, string proc, CancellationToken ct)
    {
        try
        {
            await using var cmd = new NpgsqlCommand(sql, pg) { AllResultTypesAreUnknown = true, CommandTimeout = 0 };
            foreach (var a in args) cmd.Parameters.Add(a);
            var sets = new List<ResultSet>();
            await using var reader = await cmd.ExecuteReaderAsync(ct);
            do
            {
                if (reader.FieldCount == 0) continue;
                int n = reader.FieldCount;
                var names = new string[n];
                var oids = new uint[n];
                for (int i = 0; i < n; i++) { names[i] = reader.GetName(i); oids[i] = reader.GetDataTypeOID(i); }
                var rows = new List<string[]>();
                while (await reader.ReadAsync(ct))
                {
                    var row = new string[n];
                    for (int i = 0; i < n; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetString(i);
                    rows.Add(row);
                }
                sets.Add(ResultSet.FromText(names, oids, rows));
            } while (await reader.NextResultAsync(ct));
#pragma warning disable CS0618     // NpgsqlCommand (not a batch) for AllResultTypesAreUnknown; Statements still works
            var st = reader.Statements.Count > 0 ? reader.Statements[0] : null;
#pragma warning restore CS0618
            var result = (sets, st?.StatementType ?? StatementType.Unknown, (long)(st?.Rows ?? 0));
            await reader.CloseAsync();
            return result;
        }
        catch (PostgresException e)
        {
            if (ct.IsCancellationRequested) throw new OperationCanceledException(ct);
            if (cfg.LogSql || e.SqlState is "42601" or "42883") Log($"error {e.SqlState} {e.MessageText} in: {sql}");
            int line = 1 + (e.Position > 0 && e.Position <= sql.Length ? sql[..(e.Position - 1)].Count(ch => ch == '\n') : 0);
            Error(ErrorNumber(e), e.MessageText, proc, line);
            if (e.SqlState == "42883") InvalidateFunctions();
            await RecoverAsync();
            return null;
        }
    }

    // ------------------------------------------------------------------ RPC
    static string LastPart(string name, out string schema)
    {
        var parts = new List<string>();
        var sb = new StringBuilder();
        for (int i = 0; i < name.Length; i++)
        {
            char c = name[i];
            if (c == '[') { int j = i + 1; while (j < name.Length && !(name[j] == ']' && (j + 1 >= name.Length || name[j + 1] != ']'))) { sb.Append(name[j]); j += name[j] == ']' ? 2 : 1; } i = j; }
            else if (c == '"') { int j = i + 1; while (j < name.Length && name[j] != '"') sb.Append(name[j++]); i = j; }
            else if (c == '.') { parts.Add(sb.ToString()); sb.Clear(); }
            else sb.Append(c);
        }
        parts.Add(sb.ToString().Trim());
        schema = parts.Count >= 2 ? parts[^2] : "";
        return parts[^1];
    }

    async Task RunRpcAsync(Rpc rpc, CancellationToken ct)
    {
        string schema = "", name = rpc.Name == null ? null : LastPart(rpc.Name, out schema);
        string lname = name?.ToLowerInvariant();
        bool ok;
        List<(RpcParam p, int ordinal, Column col, object value)> outputs = new();
        if (rpc.ProcId == 10 || lname == "sp_executesql") ok = await SpExecuteSqlAsync(rpc, ct);
        else if (lname is "sp_procedure_params_100_managed" or "sp_procedure_params_managed") ok = await DeriveParametersAsync(rpc, ct);
        else if (rpc.ProcId != 0)
        {
            Error(2812, $"Procedure #{rpc.ProcId} is not supported by the SQL Server stand-in.");
            ok = false;
        }
        else ok = await CallFunctionAsync(name, schema, rpc, outputs, ct);
        if (ok)
        {
            FlushPending(true);
            // The return status is always 0. SQL Server sends the value the procedure actually
            // returns.
            w.ReturnStatus(0);
            foreach (var (p, ordinal, col, value) in outputs)
            {
                w.U8(0xAC); w.U16(ordinal); w.BVarChar(p.Name); w.U8(0x01); w.U32(0); w.U16(0x0001);
                ResultSet.WriteTypeInfo(w, col);
                ResultSet.WriteValue(w, col, value);
            }
            Done(Tds.TokDoneProc, 0, 0, 0);
        }
        else Done(Tds.TokDoneProc, Tds.DoneError, 0, 0);
        await w.FlushPartialAsync(ct);
    }

    async Task<bool> SpExecuteSqlAsync(Rpc rpc, CancellationToken ct)
    {
        if (rpc.Params.Count == 0 || rpc.Params[0].Text == null)
        {
            Error(8144, "sp_executesql needs the statement as its first parameter.", "sp_executesql");
            return false;
        }
        var prms = new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase);
        // The second parameter, the declaration list, is skipped, so parameters are known only by
        // the names they arrive with. SQL Server declares them from that list and rejects
        // undeclared ones.
        foreach (var p in rpc.Params.Skip(2)) if (!string.IsNullOrEmpty(p.Name)) prms[p.Name.StartsWith('@') ? p.Name : "@" + p.Name] = p;
        List<Stmt> stmts;
        try { stmts = Translator.Translate(rpc.Params[0].Text, cfg.MaintenanceDb, prms.ToDictionary(k => k.Key, k => k.Value.IsString, StringComparer.OrdinalIgnoreCase)); }
        catch (TranslateException e) { Error(137, e.Message, "sp_executesql"); return false; }
        return await RunStatementsAsync(stmts, prms, Tds.TokDoneInProc, "", ct);
    }

    public static string QuoteIdent(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

    void InvalidateFunctions()
    {
        string prefix = cfg.MapDatabase(currentDb) + "\0";
        foreach (var k in funcCache.Keys) if (k.StartsWith(prefix)) funcCache.TryRemove(k, out _);
    }

    async Task<List<FuncInfo>> LookupAsync(string name, string schema, CancellationToken ct)
    {
        string key = cfg.MapDatabase(currentDb) + "\0" + schema.ToLowerInvariant() + "\0" + name.ToLowerInvariant();
        if (funcCache.TryGetValue(key, out var cached)) return cached;
        const string sql = @"SELECT p.oid, n.nspname, p.proname, p.prokind, p.proretset, p.prorettype, p.pronargdefaults,
       coalesce(p.proargnames[a.ord::int], ''), coalesce(p.proargmodes[a.ord::int]::text, 'i'), format_type(a.t, NULL), a.t,
       CASE WHEN ty.typtype <> 'p' THEN format('%I.%I', tn.nspname, ty.typname) END
FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
LEFT JOIN LATERAL unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY AS a(t, ord) ON true
LEFT JOIN pg_type ty ON ty.oid = a.t LEFT JOIN pg_namespace tn ON tn.oid = ty.typnamespace
WHERE lower(p.proname) = lower($1) AND n.nspname = ANY (current_schemas(false))
  AND ($2 = '' OR $2 = 'dbo' OR n.nspname = lower($2))
ORDER BY (p.proname = $1) DESC, array_position(current_schemas(false), n.nspname), p.oid, a.ord";
        await using var cmd = new NpgsqlCommand(sql, pg) { AllResultTypesAreUnknown = true };
        cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Text, Value = name });
        cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Text, Value = schema });
        var list = new List<FuncInfo>();
        await using (var r = await cmd.ExecuteReaderAsync(ct))
        {
            while (await r.ReadAsync(ct))
            {
                uint oid = uint.Parse(r.GetString(0));
                var f = list.LastOrDefault();
                if (f == null || f.Oid != oid)
                {
                    f = new FuncInfo
                    {
                        Oid = oid, Schema = r.GetString(1), Name = r.GetString(2), Kind = r.GetString(3)[0],
                        RetSet = r.GetString(4) == "t", RetType = uint.Parse(r.GetString(5)), NArgDefaults = int.Parse(r.GetString(6)),
                    };
                    list.Add(f);
                }
                if (!r.IsDBNull(10))
                    f.Args.Add(new FuncArg
                    {
                        Name = r.GetString(7), Mode = r.GetString(8)[0], Type = r.GetString(9), TypeOid = uint.Parse(r.GetString(10)),
                        CastType = r.IsDBNull(11) ? null : r.GetString(11),
                    });
            }
        }
        if (list.Count > 0) funcCache[key] = list;
        return list;
    }

    async Task<bool> CallFunctionAsync(string name, string schema, Rpc rpc, List<(RpcParam, int, Column, object)> outputs, CancellationToken ct)
    {
        var candidates = await LookupAsync(name, schema, ct);
        var sent = rpc.Params.Where(p => !p.IsDefault).ToList();
        var fn = candidates
            .OrderBy(f => sent.All(p => f.InArgs.Any(a => a.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))) ? 0 : 1)
            .ThenBy(f => f.Args.Count)
            .FirstOrDefault();
        if (fn == null)
        {
            Error(2812, $"Could not find stored procedure '{name}'.", name);
            return false;
        }
        var sqlArgs = new List<string>();
        var args = new List<NpgsqlParameter>();
        foreach (var p in sent)
        {
            string pname = p.Name.TrimStart('@');
            var arg = fn.InArgs.FirstOrDefault(a => a.Name == pname)
                   ?? fn.InArgs.FirstOrDefault(a => a.Name.Equals(pname, StringComparison.OrdinalIgnoreCase));
            if (arg == null)
            {
                Error(8145, $"{p.Name} is not a parameter for procedure {name}.", name);
                return false;
            }
            args.Add(ToNpgsql(p));
            sqlArgs.Add($"{QuoteIdent(arg.Name)} => ${args.Count}" + (arg.CastType != null ? "::" + arg.CastType : ""));
        }
        if (fn.Kind == 'p')
            foreach (var a in fn.Args.Where(a => a.Mode == 'o')) sqlArgs.Add($"{QuoteIdent(a.Name)} => NULL" + (a.CastType != null ? "::" + a.CastType : ""));
        string call = fn.QualifiedName + "(" + string.Join(", ", sqlArgs) + ")";
        string sql = fn.Kind == 'p' ? "CALL " + call : fn.RetType == 2278 ? "SELECT " + call : "SELECT * FROM " + call;
        if (cfg.LogSql) Log("  pg: " + sql);

        bool cursors = fn.UsesCursors;
        bool ownTx = cursors && !inTdsTransaction;
        if (ownTx) await InternalAsync("BEGIN");
        var r = await ExecAsync(sql, args, name, ct);
        if (r == null) return false;
        var sets = r.Value.sets;
        if (cursors)
        {
            var names = new List<string>();
            foreach (var rs in sets)
                foreach (var row in rs.Rows)
                    for (int c = 0; c < rs.Columns.Count; c++)
                        if (rs.Columns[c].Oid == ResultSet.RefCursor && row[c] is string cur) names.Add(cur);
            foreach (var cur in names)
            {
                var f = await ExecAsync("FETCH ALL FROM " + QuoteIdent(cur), new(), name, ct);
                if (f == null) return false;
                foreach (var rs in f.Value.sets) WriteResult(rs, Tds.TokDoneInProc);
                if (!ownTx) await InternalAsync("CLOSE " + QuoteIdent(cur));
                await w.FlushPartialAsync(ct);
            }
            if (ownTx) await InternalAsync("COMMIT");
            return true;
        }
        if (fn.RetType == 2278 && fn.Kind == 'f') return true;           // void: no result set
        foreach (var rs in sets) WriteResult(rs, Tds.TokDoneInProc);
        // output parameters: the value of the result column of the same name
        var first = sets.FirstOrDefault();
        if (first != null && first.Rows.Count > 0)
            for (int i = 0; i < rpc.Params.Count; i++)
            {
                var p = rpc.Params[i];
                if (!p.Output) continue;
                int c = first.Columns.FindIndex(col => col.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                if (c >= 0) outputs.Add((p, i, first.Columns[c], first.Rows[0][c]));
            }
        return true;
    }

    /// <summary>sp_procedure_params_100_managed, as SqlCommandBuilder.DeriveParameters reads it.</summary>
    async Task<bool> DeriveParametersAsync(Rpc rpc, CancellationToken ct)
    {
        string Param(string n) => rpc.Params.FirstOrDefault(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase))?.Text ?? "";
        string name = Param("@procedure_name"), schema = Param("@procedure_schema");
        var fn = (await LookupAsync(name, schema, ct)).FirstOrDefault();
        var rs = new ResultSet();
        void Col(string n, CT t) => rs.Columns.Add(new Column(n, t));
        Col("PROCEDURE_CATALOG", CT.NVarChar); Col("PROCEDURE_SCHEMA", CT.NVarChar); Col("PROCEDURE_NAME", CT.NVarChar);
        Col("PARAMETER_NAME", CT.NVarChar); Col("ORDINAL_POSITION", CT.Int4); Col("PARAMETER_TYPE", CT.Int2);
        Col("PARAMETER_HASDEFAULT", CT.Bit); Col("PARAMETER_DEFAULT", CT.NVarChar); Col("IS_NULLABLE", CT.Bit);
        Col("MANAGED_DATA_TYPE", CT.Int2); Col("CHARACTER_MAXIMUM_LENGTH", CT.Int4); Col("CHARACTER_OCTET_LENGTH", CT.Int4);
        Col("NUMERIC_PRECISION", CT.Int2); Col("NUMERIC_SCALE", CT.Int2); Col("DESCRIPTION", CT.NVarChar);
        Col("TYPE_CATALOG_NAME", CT.NVarChar); Col("TYPE_SCHEMA_NAME", CT.NVarChar); Col("TYPE_NAME", CT.NVarChar);
        Col("XML_CATALOGNAME", CT.NVarChar); Col("XML_SCHEMANAME", CT.NVarChar); Col("XML_SCHEMACOLLECTIONNAME", CT.NVarChar);
        Col("UDT_CATALOG_NAME", CT.NVarChar); Col("UDT_SCHEMA_NAME", CT.NVarChar); Col("UDT_NAME", CT.NVarChar);
        Col("SS_DATETIME_PRECISION", CT.Int2);
        if (fn != null)
        {
            object[] Row(string pname, int ord, short dir, bool hasDefault, short type, int? len, short? prec, short? scale, string typeName, short? dtPrec) => new object[]
            {
                currentDb, fn.Schema, fn.Name, pname, ord, dir, hasDefault, null, true, type, len, len * 2, prec, scale, null,
                null, null, typeName, null, null, null, null, null, null, dtPrec
            };
            rs.Rows.Add(Row("@RETURN_VALUE", 0, 4, false, 8, null, 10, 0, "int", null));
            var inputs = fn.InArgs.ToList();
            int ord = 0;
            foreach (var a in inputs)
            {
                ord++;
                bool hasDefault = ord > inputs.Count - fn.NArgDefaults;
                string t = a.Type;
                int paren = t.IndexOf('(');
                // Length, precision and scale are fixed per base type, and any declared modifier
                // is ignored (numeric is always reported as 18, 4), while SQL Server reports each
                // parameter's declared size.
                string baseType = (paren > 0 ? t[..paren] : t).Trim();
                (short type, int? len, short? prec, short? scale, short? dtPrec) m = baseType switch
                {
                    "integer" => (8, null, 10, 0, null),
                    "smallint" => (16, null, 5, 0, null),
                    "bigint" => (0, null, 19, 0, null),
                    "numeric" => (5, null, 18, 4, null),
                    "boolean" => (2, null, null, null, null),
                    "date" => (31, null, null, null, null),
                    "timestamp without time zone" or "timestamp with time zone" => (4, null, null, null, 3),
                    "time without time zone" => (32, null, null, null, 7),
                    "double precision" => (6, null, 15, null, null),
                    "real" => (13, null, 7, null, null),
                    "bytea" => (21, 0, null, null, null),
                    "uuid" => (14, null, null, null, null),
                    _ => (12, 0, null, null, null),       // character varying, text and anything else: NVarChar(max)
                };
                rs.Rows.Add(Row("@" + (a.Name == "" ? "p" + ord : a.Name), ord, a.Mode == 'b' ? (short)2 : (short)1, hasDefault,
                    m.type, m.len, m.prec, m.scale, t, m.dtPrec));
            }
        }
        WriteResult(rs, Tds.TokDoneInProc);
        return true;
    }

    // ------------------------------------------------------------------ transactions (packet type 14)
    async Task TransactionAsync(byte[] d, CancellationToken ct)
    {
        var r = new TdsReader(d);
        r.Pos = (int)r.U32();
        int request = r.U16();
        async Task<bool> Run(string sql)
        {
            try { await InternalAsync(sql); return true; }
            catch (PostgresException e) { Error(ErrorNumber(e), e.MessageText); await RecoverAsync(); return false; }
        }
        async Task Begin(byte iso)
        {
            // PostgreSQL runs READ UNCOMMITTED as READ COMMITTED, so the dirty reads SQL Server
            // allows at that level never happen here.
            string level = iso switch { 1 => " ISOLATION LEVEL READ UNCOMMITTED", 3 or 5 => " ISOLATION LEVEL REPEATABLE READ", 4 => " ISOLATION LEVEL SERIALIZABLE", _ => "" };
            if (!await Run("BEGIN" + level)) return;
            inTdsTransaction = true;
            txDescriptor = Interlocked.Increment(ref txCounter);
            FlushPending(true);
            w.EnvChangeBytes(8, BitConverter.GetBytes(txDescriptor), Array.Empty<byte>());
        }
        bool ok = true;
        switch (request)
        {
            case 5:                                     // begin
            {
                byte iso = r.U8();
                await Begin(iso);
                ok = inTdsTransaction;
                break;
            }
            case 7:                                     // commit
            case 8:                                     // rollback
            {
                string name = r.More ? r.BVarChar() : "";
                byte flags = r.More ? r.U8() : (byte)0;
                if (request == 8 && name != "")
                {
                    ok = await Run("ROLLBACK TO SAVEPOINT " + QuoteIdent(name));
                    break;
                }
                ok = await Run(request == 7 ? "COMMIT" : "ROLLBACK");
                if (ok && inTdsTransaction)
                {
                    inTdsTransaction = false;
                    FlushPending(true);
                    w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(txDescriptor));
                }
                if (ok && (flags & 0x01) != 0) { byte iso = r.More ? r.U8() : (byte)0; await Begin(iso); }
                break;
            }
            case 9:                                     // save
                ok = await Run("SAVEPOINT " + QuoteIdent(r.BVarChar()));
                break;
            // Requests other than begin, commit, rollback and save, such as enlisting in a
            // distributed transaction, are refused, while SQL Server supports them.
            default:
                Error(50000, $"Transaction manager request {request} is not supported by the SQL Server stand-in.");
                ok = false;
                break;
        }
        Done(Tds.TokDone, ok ? (ushort)0 : Tds.DoneError, 0, 0);
    }
}
