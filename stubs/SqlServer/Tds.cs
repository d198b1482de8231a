// Stand-in for Microsoft SQL Server (which can't run here): it speaks TDS and hands the SQL on to PostgreSQL.
// This file holds the wire format: packets, the tokens of a response, result sets and RPC parameter values,
// as Mono's SqlClient reads and writes them (see shared/tds-notes.md).
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

static class Tds
{
    public const byte PktSqlBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransaction = 0x0E,
        PktLogin7 = 0x10, PktPrelogin = 0x12;
    public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, flags 0xD0, sort id 52 (code page 1252).
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public static Encoding Cp1252 => Encoding.GetEncoding(1252);
}

/// <summary>One request or message from the client: all its packets joined.</summary>
sealed class TdsMessage
{
    public byte Type;
    public byte Status;         // status of the first packet (0x08/0x10: reset connection)
    public byte[] Data;
}

/// <summary>Builds a response and sends it in packets of the negotiated size.</summary>
sealed class TdsWriter
{
    readonly Stream stream;
    readonly ushort spid;
    public int PacketSize = 4096;
    MemoryStream buf = new();
    byte packetId = 1;
    public bool SentPart;        // some packets of the current message are already out

    public TdsWriter(Stream stream, ushort spid) { this.stream = stream; this.spid = spid; }

    public void U8(byte v) => buf.WriteByte(v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); buf.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); buf.Write(b); }
    public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); buf.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); buf.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => buf.Write(b);
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s[..65535]; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); I64(count);
    }

    public void Message(bool info, int number, byte state, byte cls, string msg, string proc, int line)
    {
        msg ??= "";
        if (msg.Length > 4000) msg = msg[..4000];
        // Every error and info message carries this fixed server name, where a real SQL Server
        // sends its own instance name.
        string server = "sqlserver-standin";
        int len = 4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + (proc ?? "").Length * 2 + 4;
        U8(info ? (byte)0xAB : (byte)0xAA); U16(len);
        I32(number); U8(state); U8(cls); UsVarChar(msg); BVarChar(server); BVarChar(proc ?? ""); I32(line);
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        newValue ??= ""; oldValue ??= "";
        U8(0xE3); U16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
        U8(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3); U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
        U8(type); U8((byte)newValue.Length); Bytes(newValue); U8((byte)oldValue.Length); Bytes(oldValue);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        U8(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
        U8(1); Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar(prog); Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
    }

    public void ReturnStatus(int value) { U8(0x79); I32(value); }

    public long Length => buf.Length;

    public void Discard() { buf = new MemoryStream(); }

    /// <summary>Sends whole packets while more than a few are buffered (never the last byte: EOM follows).</summary>
    public async Task FlushPartialAsync(CancellationToken ct)
    {
        int payload = PacketSize - 8;
        if (buf.Length < payload * 4L) return;
        var data = buf.ToArray();
        int full = (data.Length - 1) / payload;
        for (int i = 0; i < full; i++) await SendPacketAsync(data.AsMemory(i * payload, payload), false, ct);
        buf = new MemoryStream();
        buf.Write(data, full * payload, data.Length - full * payload);
        SentPart = true;
    }

    /// <summary>Sends what is buffered as the end of the message.</summary>
    public async Task SendAsync(CancellationToken ct = default)
    {
        int payload = PacketSize - 8;
        var data = buf.ToArray();
        buf = new MemoryStream();
        int off = 0;
        do
        {
            int n = Math.Min(payload, data.Length - off);
            await SendPacketAsync(data.AsMemory(off, n), off + n >= data.Length, ct);
            off += n;
        } while (off < data.Length);
        await stream.FlushAsync(ct);
        SentPart = false;
    }

    async Task SendPacketAsync(ReadOnlyMemory<byte> payload, bool last, CancellationToken ct)
    {
        var pkt = new byte[payload.Length + 8];
        pkt[0] = Tds.PktReply;
        pkt[1] = (byte)(last ? 0x01 : 0x00);
        BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)pkt.Length);
        BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(4), spid);
        pkt[6] = packetId++;
        payload.CopyTo(pkt.AsMemory(8));
        await stream.WriteAsync(pkt, ct);
    }
}

/// <summary>Reads little-endian values from a request.</summary>
sealed class TdsReader
{
    readonly byte[] d;
    public int Pos;
    public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public int Length => d.Length;
    public bool More => Pos < d.Length;
    public byte Peek() => d[Pos];
    void Need(int n) { if (Pos + n > d.Length) throw new InvalidDataException("TDS request is shorter than its contents say"); }
    public byte U8() { Need(1); return d[Pos++]; }
    public ushort U16() { Need(2); var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
    public short I16() => (short)U16();
    public uint U32() { Need(4); var v = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public int I32() => (int)U32();
    public ulong U64() { Need(8); var v = BinaryPrimitives.ReadUInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public long I64() => (long)U64();
    public byte[] Bytes(int n) { Need(n); var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Utf16(int chars) { Need(chars * 2); var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Utf16(U8());
    public string UsVarChar() => Utf16(U16());
    public ulong UIntN(int n) { ulong v = 0; for (int i = 0; i < n; i++) v |= (ulong)U8() << (8 * i); return v; }

    /// <summary>PLP value: 8-byte total, chunks with 4-byte lengths, a zero chunk. Null: all ones.</summary>
    public byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            uint chunk = U32();
            if (chunk == 0) break;
            ms.Write(Bytes((int)chunk));
        }
        return ms.ToArray();
    }
}

/// <summary>An RPC parameter: its value as PostgreSQL input text (or bytes for binary values).</summary>
sealed class RpcParam
{
    public string Name = "";
    public bool Output;
    public bool IsDefault;
    public bool IsNull;
    public bool IsString;
    public string Text;
    public byte[] Binary;
    public NpgsqlTypes.NpgsqlDbType PgType = NpgsqlTypes.NpgsqlDbType.Unknown;   // typed value for sp_executesql (non-strings)
    public object Typed;
    public override string ToString() => Name + "=" + (IsNull ? "NULL" : Binary != null ? $"<{Binary.Length} bytes>" : Text);

    static readonly DateTime Day0 = new(1900, 1, 1);

    public static RpcParam Read(TdsReader r)
    {
        var p = new RpcParam { Name = r.BVarChar() };
        byte status = r.U8();
        p.Output = (status & 0x01) != 0;
        p.IsDefault = (status & 0x02) != 0;
        byte type = r.U8();
        switch (type)
        {
            case 0x1F: p.IsNull = true; break;                                   // NULLTYPE
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F:               // fixed integers / bit
            case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:    // real, float, money, datetime
            {
                int len = type switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x7A or 0x3A => 4, _ => 8 };
                p.SetFixed(type, r, len);
                break;
            }
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
            {
                r.U8();
                int len = r.U8();
                if (len == 0) p.IsNull = true; else p.SetFixed(type, r, len);
                break;
            }
            case 0x6A: case 0x6C:                                                // DECIMALN / NUMERICN
            {
                r.U8(); r.U8(); byte scale = r.U8();
                int len = r.U8();
                if (len == 0) { p.IsNull = true; break; }
                byte sign = r.U8();
                var mag = new BigInteger(r.Bytes(len - 1), isUnsigned: true, isBigEndian: false);
                p.Text = Num.Format(sign == 0 ? -mag : mag, scale);
                if (decimal.TryParse(p.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var dec)) { p.PgType = NpgsqlTypes.NpgsqlDbType.Numeric; p.Typed = dec; }
                break;
            }
            case 0x28:                                                           // DATE
            {
                int len = r.U8();
                if (len == 0) { p.IsNull = true; break; }
                var day = DateTime.MinValue.AddDays(r.UIntN(3));
                p.Set(NpgsqlTypes.NpgsqlDbType.Date, day, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                break;
            }
            case 0x29: case 0x2A: case 0x2B:                                     // TIME DATETIME2 DATETIMEOFFSET
            {
                byte scale = r.U8();
                int len = r.U8();
                if (len == 0) { p.IsNull = true; break; }
                int timeLen = len - (type == 0x29 ? 0 : 3) - (type == 0x2B ? 2 : 0);
                long ticks = (long)r.UIntN(timeLen) * (long)Math.Pow(10, 7 - scale);
                if (type == 0x29) { p.Set(NpgsqlTypes.NpgsqlDbType.Time, new TimeSpan(ticks), new TimeSpan(ticks).ToString(@"hh\:mm\:ss\.fffffff", CultureInfo.InvariantCulture)); break; }
                var dt = DateTime.MinValue.AddDays(r.UIntN(3)).AddTicks(ticks);
                if (type == 0x2A) { p.Set(NpgsqlTypes.NpgsqlDbType.Timestamp, dt, dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture)); break; }
                short offset = r.I16();
                var dto = new DateTimeOffset(dt, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(offset));
                p.Set(NpgsqlTypes.NpgsqlDbType.TimestampTz, DateTime.SpecifyKind(dt, DateTimeKind.Utc), dto.ToString("yyyy-MM-dd HH:mm:ss.fffffffzzz", CultureInfo.InvariantCulture));
                break;
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF:                          // (N)VARCHAR / (N)CHAR
            {
                int max = r.U16();
                r.Bytes(5);
                byte[] b;
                if (max == 0xFFFF) b = r.Plp();
                else { int len = r.U16(); b = len == 0xFFFF ? null : r.Bytes(len); }
                p.IsString = true;
                if (b == null) p.IsNull = true;
                else p.Text = type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Tds.Cp1252.GetString(b);
                break;
            }
            case 0xA5: case 0xAD:                                                // VARBINARY / BINARY
            {
                int max = r.U16();
                byte[] b;
                if (max == 0xFFFF) b = r.Plp();
                else { int len = r.U16(); b = len == 0xFFFF ? null : r.Bytes(len); }
                if (b == null) p.IsNull = true; else p.Binary = b;
                break;
            }
            case 0x22: case 0x23: case 0x63:                                     // IMAGE TEXT NTEXT
            {
                r.U32();
                if (type != 0x22) r.Bytes(5);
                int len = r.I32();
                if (len == -1) { p.IsNull = true; break; }
                var b = r.Bytes(len);
                if (type == 0x22) p.Binary = b;
                else { p.IsString = true; p.Text = type == 0x63 ? Encoding.Unicode.GetString(b) : Tds.Cp1252.GetString(b); }
                break;
            }
            case 0xF1:                                                           // XML
            {
                if (r.U8() == 1) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                var b = r.Plp();
                p.IsString = true;
                if (b == null) p.IsNull = true; else p.Text = Encoding.Unicode.GetString(b).TrimStart('\uFEFF');
                break;
            }
            // Parameter types not handled above, such as table-valued parameters or sql_variant,
            // are refused with NotSupportedException, whereas a real SQL Server accepts them in an
            // RPC.
            default:
                throw new NotSupportedException($"parameter {p.Name}: TDS type 0x{type:X2} is not supported by the SQL Server stand-in");
        }
        return p;
    }

    void Set(NpgsqlTypes.NpgsqlDbType type, object value, string text) { PgType = type; Typed = value; Text = text; }

    void SetFixed(byte type, TdsReader r, int len)
    {
        var ci = CultureInfo.InvariantCulture;
        switch (type)
        {
            case 0x32: case 0x68: { bool b = r.U8() != 0; Set(NpgsqlTypes.NpgsqlDbType.Boolean, b, b ? "true" : "false"); break; }
            case 0x3B: case 0x6D when len == 4: { float f = BitConverter.Int32BitsToSingle(r.I32()); Set(NpgsqlTypes.NpgsqlDbType.Real, f, f.ToString("R", ci)); break; }
            case 0x3E: case 0x6D: { double f = BitConverter.Int64BitsToDouble(r.I64()); Set(NpgsqlTypes.NpgsqlDbType.Double, f, f.ToString("R", ci)); break; }
            case 0x3C: case 0x7A: case 0x6E:
            {
                long v = len == 4 ? r.I32() : ((long)r.I32() << 32) | r.U32();
                decimal m = v / 10000m;
                Set(NpgsqlTypes.NpgsqlDbType.Numeric, m, m.ToString(ci));
                break;
            }
            case 0x3D: case 0x3A: case 0x6F:
            {
                DateTime dt = len == 4
                    ? Day0.AddDays(r.U16()).AddMinutes(r.U16())
                    : Day0.AddDays(r.I32()).AddTicks((long)Math.Round(r.U32() * (TimeSpan.TicksPerSecond / 300.0)));
                Set(NpgsqlTypes.NpgsqlDbType.Timestamp, dt, dt.ToString("yyyy-MM-dd HH:mm:ss.fff", ci));
                break;
            }
            case 0x24: { var g = new Guid(r.Bytes(16)); Set(NpgsqlTypes.NpgsqlDbType.Uuid, g, g.ToString()); break; }
            default:
                long iv = len switch { 1 => r.U8(), 2 => r.I16(), 4 => r.I32(), _ => r.I64() };
                if (len <= 2) Set(NpgsqlTypes.NpgsqlDbType.Smallint, (short)iv, iv.ToString(ci));
                else if (len == 4) Set(NpgsqlTypes.NpgsqlDbType.Integer, (int)iv, iv.ToString(ci));
                else Set(NpgsqlTypes.NpgsqlDbType.Bigint, iv, iv.ToString(ci));
                break;
        }
    }
}

/// <summary>One remote procedure call of a request.</summary>
sealed class Rpc
{
    public string Name;        // null when called by ProcID
    public int ProcId;
    public List<RpcParam> Params = new();

    public static List<Rpc> ReadAll(byte[] data)
    {
        var r = new TdsReader(data);
        r.Pos = (int)r.U32();                       // skip ALL_HEADERS
        var list = new List<Rpc>();
        while (r.More)
        {
            var rpc = new Rpc();
            int nameLen = r.U16();
            if (nameLen == 0xFFFF) rpc.ProcId = r.U16(); else rpc.Name = r.Utf16(nameLen);
            r.U16();                                // option flags
            while (r.More && r.Peek() != 0xFF && r.Peek() != 0xFE) rpc.Params.Add(RpcParam.Read(r));
            list.Add(rpc);
            if (r.More) r.U8();                     // batch separator
        }
        return list;
    }
}

/// <summary>Decimal helpers: PostgreSQL numeric text to and from (unscaled integer, scale).</summary>
static class Num
{
    public static string Format(BigInteger v, int scale)
    {
        bool neg = v.Sign < 0;
        string digits = BigInteger.Abs(v).ToString(CultureInfo.InvariantCulture);
        if (scale > 0)
        {
            digits = digits.PadLeft(scale + 1, '0');
            digits = digits[..^scale] + "." + digits[^scale..];
        }
        return neg ? "-" + digits : digits;
    }

    public static (BigInteger value, int scale, int intDigits) Parse(string s)
    {
        bool neg = s.StartsWith('-');
        if (neg || s.StartsWith('+')) s = s[1..];
        if (s.Length == 0 || !s.All(c => char.IsDigit(c) || c == '.')) throw new FormatException("not a finite numeric: " + s);
        int dot = s.IndexOf('.');
        string ip = dot < 0 ? s : s[..dot], fp = dot < 0 ? "" : s[(dot + 1)..];
        var v = BigInteger.Parse(ip + fp, CultureInfo.InvariantCulture);
        int intDigits = ip.TrimStart('0').Length;
        return (neg ? -v : v, fp.Length, intDigits);
    }
}

enum CT { Int2, Int4, Int8, Bit, Numeric, NVarChar, NVarCharMax, Date, DateTime2, Float4, Float8, VarBinary, VarBinaryMax }

sealed class Column
{
    public string Name;
    public CT Type;
    public byte Precision, Scale;
    public uint Oid;
    public Column(string name, CT type) { Name = name; Type = type; }
}

/// <summary>A result set held in memory: columns with TDS types and the rows' values.</summary>
sealed class ResultSet
{
    public List<Column> Columns = new();
    public List<object[]> Rows = new();

    const uint Bool = 16, Bytea = 17, Int8 = 20, Int2 = 21, Int4 = 23, Float4 = 700, Float8 = 701, DateOid = 1082,
        Timestamp = 1114, TimestampTz = 1184, Numeric = 1700;
    public const uint RefCursor = 1790;

    /// <summary>Turns PostgreSQL's text values into typed values and picks each column's TDS type.</summary>
    public static ResultSet FromText(string[] names, uint[] oids, List<string[]> rows)
    {
        // Column types come from the returned values, not from a table definition as on a real SQL
        // Server. A numeric column's precision and scale are those of its widest value. A text
        // column becomes nvarchar(max) only when some value exceeds 4000 characters. A column
        // whose values fail to parse falls back to nvarchar.
        var rs = new ResultSet();
        for (int c = 0; c < names.Length; c++)
        {
            var col = new Column(names[c], CT.NVarChar) { Oid = oids[c] };
            rs.Columns.Add(col);
        }
        foreach (var _ in rows) rs.Rows.Add(new object[names.Length]);
        for (int c = 0; c < names.Length; c++)
        {
            var col = rs.Columns[c];
            try { ConvertColumn(col, rows, rs.Rows, c); }
            catch (Exception e) when (e is FormatException or OverflowException or ArgumentException)
            {
                col.Type = CT.NVarChar;
                for (int r = 0; r < rows.Count; r++) rs.Rows[r][c] = rows[r][c];
                FitText(col, rs.Rows, c);
            }
        }
        return rs;
    }

    static void ConvertColumn(Column col, List<string[]> src, List<object[]> dst, int c)
    {
        var ci = CultureInfo.InvariantCulture;
        switch (col.Oid)
        {
            case Int2: col.Type = CT.Int2; Each(v => short.Parse(v, ci)); break;
            case Int4: col.Type = CT.Int4; Each(v => int.Parse(v, ci)); break;
            case Int8: col.Type = CT.Int8; Each(v => long.Parse(v, ci)); break;
            case Bool: col.Type = CT.Bit; Each(v => v == "t" || v == "true"); break;
            case Float4: col.Type = CT.Float4; Each(v => float.Parse(v, ci)); break;
            case Float8: col.Type = CT.Float8; Each(v => double.Parse(v, ci)); break;
            case DateOid: col.Type = CT.Date; Each(v => ParseDate(v).Date); break;
            case Timestamp: case TimestampTz: col.Type = CT.DateTime2; Each(v => ParseDate(v)); break;
            case Bytea: Each(v => v.StartsWith("\\x") ? Convert.FromHexString(v.AsSpan(2)) : throw new FormatException("bytea"));
                col.Type = dst.Any(r => r[c] is byte[] b && b.Length > 8000) ? CT.VarBinaryMax : CT.VarBinary; break;
            case Numeric:
            {
                int scale = 0, ints = 0;
                Each(v => { var n = Num.Parse(v); scale = Math.Max(scale, n.scale); ints = Math.Max(ints, n.intDigits); return n; });
                if (ints + scale > 38) throw new OverflowException();
                col.Type = CT.Numeric; col.Scale = (byte)scale; col.Precision = (byte)Math.Max(1, ints + scale);
                if (ints + scale == 0) { col.Precision = 18; }
                break;
            }
            // PostgreSQL types other than those above, a uuid or time column for example, reach
            // the client as nvarchar text, where SQL Server would send a uniqueidentifier or time
            // column.
            default:
                Each(v => v);
                FitText(col, dst, c);
                break;
        }

        void Each(Func<string, object> f)
        {
            for (int r = 0; r < src.Count; r++) dst[r][c] = src[r][c] == null ? null : f(src[r][c]);
        }
    }

    static void FitText(Column col, List<object[]> rows, int c) =>
        col.Type = rows.Any(r => r[c] is string s && s.Length > 4000) ? CT.NVarCharMax : CT.NVarChar;

    static DateTime ParseDate(string v)
    {
        if (v == "infinity") return DateTime.MaxValue;
        if (v == "-infinity") return DateTime.MinValue;
        if (v.EndsWith(" BC")) throw new FormatException("BC date");
        int tz = v.Length > 19 ? v.IndexOfAny(new[] { '+', '-' }, 19) : -1;
        if (tz > 0) v = v[..tz];                 // timestamptz: keep the session's wall-clock time
        return DateTime.ParseExact(v, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF" },
            CultureInfo.InvariantCulture, DateTimeStyles.None);
    }

    // ------------------------------------------------------------------ writing
    public static void WriteTypeInfo(TdsWriter w, Column col)
    {
        switch (col.Type)
        {
            case CT.Int2: w.U8(0x26); w.U8(2); break;
            case CT.Int4: w.U8(0x26); w.U8(4); break;
            case CT.Int8: w.U8(0x26); w.U8(8); break;
            case CT.Bit: w.U8(0x68); w.U8(1); break;
            case CT.Float4: w.U8(0x6D); w.U8(4); break;
            case CT.Float8: w.U8(0x6D); w.U8(8); break;
            // Decimal values always use the full 17-byte length whatever the precision, where a
            // real SQL Server sizes them as 5, 9, 13 or 17 bytes from the column's precision.
            case CT.Numeric: w.U8(0x6C); w.U8(17); w.U8(col.Precision); w.U8(col.Scale); break;
            // Every nvarchar column is reported with the same collation and an 8000-byte maximum,
            // unlike a real SQL Server, which reports each column's declared length and collation.
            case CT.NVarChar: w.U8(0xE7); w.U16(8000); w.Bytes(Tds.Collation); break;
            case CT.NVarCharMax: w.U8(0xE7); w.U16(0xFFFF); w.Bytes(Tds.Collation); break;
            case CT.Date: w.U8(0x28); break;
            // The scale is always 7 here, where a real server reports the column's declared scale.
            case CT.DateTime2: w.U8(0x2A); w.U8(7); break;
            case CT.VarBinary: w.U8(0xA5); w.U16(8000); break;
            case CT.VarBinaryMax: w.U8(0xA5); w.U16(0xFFFF); break;
        }
    }

    public static void WriteValue(TdsWriter w, Column col, object v)
    {
        switch (col.Type)
        {
            case CT.Int2: if (v == null) w.U8(0); else { w.U8(2); w.U16((ushort)Convert.ToInt16(v)); } break;
            case CT.Int4: if (v == null) w.U8(0); else { w.U8(4); w.I32(Convert.ToInt32(v)); } break;
            case CT.Int8: if (v == null) w.U8(0); else { w.U8(8); w.I64(Convert.ToInt64(v)); } break;
            case CT.Bit: if (v == null) w.U8(0); else { w.U8(1); w.U8((bool)v ? (byte)1 : (byte)0); } break;
            case CT.Float4: if (v == null) w.U8(0); else { w.U8(4); w.I32(BitConverter.SingleToInt32Bits((float)v)); } break;
            case CT.Float8: if (v == null) w.U8(0); else { w.U8(8); w.I64(BitConverter.DoubleToInt64Bits((double)v)); } break;
            case CT.Numeric:
            {
                if (v == null) { w.U8(0); break; }
                var (n, scale, _) = ((BigInteger, int, int))v;
                n *= BigInteger.Pow(10, col.Scale - scale);
                w.U8(17); w.U8(n.Sign >= 0 ? (byte)1 : (byte)0);
                var mag = new byte[16];
                BigInteger.Abs(n).TryWriteBytes(mag, out _, isUnsigned: true, isBigEndian: false);
                w.Bytes(mag);
                break;
            }
            case CT.NVarChar:
            {
                if (v == null) { w.U16(0xFFFF); break; }
                var b = Encoding.Unicode.GetBytes((string)v);
                w.U16(b.Length); w.Bytes(b);
                break;
            }
            case CT.NVarCharMax: Plp(w, v == null ? null : Encoding.Unicode.GetBytes((string)v)); break;
            case CT.VarBinary:
            {
                if (v == null) { w.U16(0xFFFF); break; }
                var b = (byte[])v;
                w.U16(b.Length); w.Bytes(b);
                break;
            }
            case CT.VarBinaryMax: Plp(w, (byte[])v); break;
            case CT.Date:
                if (v == null) { w.U8(0); break; }
                w.U8(3); Days(w, (DateTime)v);
                break;
            case CT.DateTime2:
            {
                if (v == null) { w.U8(0); break; }
                var dt = (DateTime)v;
                w.U8(8);
                long t = dt.TimeOfDay.Ticks;
                for (int i = 0; i < 5; i++) w.U8((byte)(t >> (8 * i)));
                Days(w, dt);
                break;
            }
        }
    }

    static void Days(TdsWriter w, DateTime dt)
    {
        int d = (int)(dt.Date.Ticks / TimeSpan.TicksPerDay);
        w.U8((byte)d); w.U8((byte)(d >> 8)); w.U8((byte)(d >> 16));
    }

    static void Plp(TdsWriter w, byte[] b)
    {
        if (b == null) { w.I64(-1); return; }
        w.I64(b.Length);
        if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
        w.I32(0);
    }

    public void WriteTo(TdsWriter w)
    {
        w.U8(0x81); w.U16(Columns.Count);
        // Every column is marked nullable with user type 0, where a real SQL Server marks NOT NULL
        // columns as such.
        foreach (var col in Columns)
        {
            w.U32(0);           // user type
            w.U16(0x0001);      // nullable
            WriteTypeInfo(w, col);
            w.BVarChar(col.Name);
        }
        foreach (var row in Rows)
        {
            w.U8(0xD1);
            for (int c = 0; c < Columns.Count; c++) WriteValue(w, Columns[c], row[c]);
        }
    }
}
