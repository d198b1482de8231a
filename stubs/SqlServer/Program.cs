// Stand-in for Microsoft SQL Server (which can't run here): a TDS 7.4 listener that hands every request on
// to PostgreSQL through Npgsql. Settings come from command-line arguments (--port=1433 --pg-host=...)
// or environment variables (SQLSERVER_STANDIN_PORT, SQLSERVER_STANDIN_PG_HOST, ..._PG_PORT, ..._PG_USER,
// ..._PG_PASSWORD, ..._PG_DATABASE for the maintenance database that "master" maps to, ..._LISTEN).
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class Config
{
    public string Listen = "127.0.0.1";
    public int Port = 1433;
    public string PgHost = "127.0.0.1";
    public int PgPort = 5432;
    public string PgUser = "lotus";
    public string PgPassword = "lotus";
    public string MaintenanceDb = "postgres";
    public bool LogSql;

    public static Config Load(string[] args)
    {
        var c = new Config();
        var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var key in new[] { "listen", "port", "pg-host", "pg-port", "pg-user", "pg-password", "pg-database", "log-sql" })
        {
            string env = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_" + key.Replace('-', '_').ToUpperInvariant());
            if (!string.IsNullOrEmpty(env)) map[key] = env;
        }
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            if (!a.StartsWith("--")) throw new ArgumentException("unknown argument " + a);
            int eq = a.IndexOf('=');
            if (eq > 0) map[a[2..eq]] = a[(eq + 1)..];
            else if (i + 1 < args.Length) map[a[2..]] = args[++i];
            else throw new ArgumentException("missing value for " + a);
        }
        foreach (var (k, v) in map)
        {
            switch (k.ToLowerInvariant())
            {
                case "listen": c.Listen = v; break;
                case "port": c.Port = int.Parse(v); break;
                case "pg-host": c.PgHost = v; break;
                case "pg-port": c.PgPort = int.Parse(v); break;
                case "pg-user": c.PgUser = v; break;
                case "pg-password": c.PgPassword = v; break;
                case "pg-database": c.MaintenanceDb = v; break;
                case "log-sql": c.LogSql = v is "1" or "true" or "yes"; break;
                default: throw new ArgumentException("unknown setting --" + k);
            }
        }
        return c;
    }

    /// <summary>The PostgreSQL database a SQL Server database name stands for.</summary>
    public string MapDatabase(string db) =>
        string.IsNullOrEmpty(db) || db.Equals("master", StringComparison.OrdinalIgnoreCase) ? MaintenanceDb : db.ToLowerInvariant();

    public string ConnectionString(string pgDb) => new Npgsql.NpgsqlConnectionStringBuilder
    {
        Host = PgHost,
        Port = PgPort,
        Username = PgUser,
        Password = PgPassword,
        Database = pgDb,
        CommandTimeout = 0,
        Pooling = false,          // a closed client connection lets go of its database (DROP DATABASE works)
        Timeout = 15,
        ApplicationName = "sqlserver-standin",
        Options = "-c DateStyle=ISO,YMD -c bytea_output=hex",
    }.ConnectionString;
}

static class Program
{
    static readonly object logLock = new();

    public static void Log(string msg)
    {
        lock (logLock) Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + msg);
    }

    static async Task<int> Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);   // statements go to PostgreSQL as written ($1 parameters)
        if (args.Length == 1 && args[0] == "--translate")       // debugging aid: show what a batch on stdin becomes
        {
            foreach (var st in Translator.Translate(Console.In.ReadToEnd(), "postgres", new() { ["@p"] = true }))
                Console.WriteLine(st + (st.ParamNames.Count > 0 ? "   -- $n = " + string.Join(", ", st.ParamNames) : "") + "\n---");
            return 0;
        }
        Config cfg;
        try { cfg = Config.Load(args); }
        catch (Exception e) { Console.Error.WriteLine(e.Message); return 2; }

        var listener = new TcpListener(IPAddress.Parse(cfg.Listen), cfg.Port);
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        listener.Start();
        Log($"SQL Server stand-in listening on {cfg.Listen}:{cfg.Port}, PostgreSQL {cfg.PgUser}@{cfg.PgHost}:{cfg.PgPort} (master = {cfg.MaintenanceDb})");
        // Session ids count up from 51, one per accepted connection, and are never handed out
        // again while the process runs, whereas SQL Server gives freed session ids to new
        // connections.
        int next = 50;
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            client.NoDelay = true;
            int spid = Interlocked.Increment(ref next);
            _ = Task.Run(async () =>
            {
                try { await new TdsSession(client, cfg, (ushort)spid).RunAsync(); }
                catch (Exception e) { Log($"[{spid}] session ended: {e.GetType().Name}: {e.Message}"); }
                finally { client.Dispose(); }
            });
        }
    }
}
