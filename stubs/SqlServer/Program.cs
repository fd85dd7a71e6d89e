// Stands in for SQL Server (a stand-in, not the real server): listens for TDS 7.4 on 127.0.0.1 and hands every
// statement to PostgreSQL 15, one PostgreSQL connection per TDS connection.
// Usage: SqlServer [port] [postgresql-connection-string]   (defaults from appsettings.json beside the program)
// Every incoming statement and its rewrite is logged to stderr, or appended to the file named by the
// environment variable SQLSERVER_STANDIN_LOG.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Npgsql;

namespace SqlServerStandIn;

static class Program
{
    static readonly object LogLock = new();
    static readonly string LogFile = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG");

    public static void Log(string s)
    {
        lock (LogLock)
            if (string.IsNullOrEmpty(LogFile)) Console.Error.WriteLine(s);
            else File.AppendAllText(LogFile, s + Environment.NewLine);
    }

    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        using var doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json")),
            new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
        int port = args.Length > 0 ? int.Parse(args[0]) : doc.RootElement.GetProperty("Port").GetInt32();
        string pg = args.Length > 1 ? args[1] : doc.RootElement.GetProperty("PostgreSql").GetString();
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, pg).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One TDS connection.</summary>
sealed class Session(TcpClient client, string pgConnString)
{
    readonly NetworkStream s = client.GetStream();
    NpgsqlConnection pg; Exec exec;
    int packetSize = 4096; byte packetId; bool inTx; long txDesc; static long txCounter;

    public void Run()
    {
        try
        {
            client.NoDelay = true;
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (payload == null) break;
                var w = new Wr();
                if ((status & 0x18) != 0) ResetConnection(w);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(payload, w); break;
                    case 0x01: Batch(payload, w); break;
                    case 0x03: Rpc(payload, w); break;
                    case 0x0E: Transaction(payload, w); break;
                    case 0x06: w.Done(0xFD, Wr.DoneAttn, 0, 0); break;
                    default: w.Error($"TDS packet type {type} is not handled by the stand-in"); w.Done(0xFD, Wr.DoneError, 0, 0); break;
                }
                if (w.S.Length > 0) Send(w.S.ToArray());
            }
        }
        catch (Exception e) when (e is IOException or SocketException or EndOfStreamException) { }
        catch (Exception e) { Program.Log("session failed: " + e); }
        finally { pg?.Dispose(); client.Dispose(); }
    }

    (byte type, byte status, byte[] payload) ReadMessage()
    {
        var hdr = new byte[8]; var body = new MemoryStream(); byte type = 0, first = 0; bool start = true;
        while (true)
        {
            if (s.ReadAtLeast(hdr, 8, throwOnEndOfStream: false) < 8) return (0, 0, null);
            if (start) { type = hdr[0]; first = hdr[1]; start = false; }
            int len = hdr[2] << 8 | hdr[3];
            var data = new byte[len - 8]; s.ReadExactly(data);
            body.Write(data);
            if ((hdr[1] & 0x01) != 0) return (type, first, body.ToArray());
        }
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 0x04; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[4] = 0; pkt[5] = 51; pkt[6] = ++packetId;
            Buffer.BlockCopy(data, off, pkt, 8, n);
            s.Write(pkt); off += n;
        } while (off < data.Length);
    }

    /// <summary>
    /// Unlike SQL Server, whose connection reset also restores session settings and drops temporary
    /// objects, this stub only rolls back an open transaction and acknowledges the reset.
    /// </summary>
    void ResetConnection(Wr w)
    {
        if (inTx) { Pg("ROLLBACK"); inTx = false; }
        w.EnvChangeBin(18, [], []);
    }

    void PreLogin(Wr w)
    {
        // options: VERSION, ENCRYPTION (NOT_SUP: no TLS), INSTOPT, MARS; then the data
        byte[] data = { 10, 50, 0x06, 0x40, 0, 0, 0x02, 0x00, 0x00 };
        (byte tok, int off, int len)[] opts = { (0, 0, 6), (1, 6, 1), (2, 7, 1), (4, 8, 1) };
        int hdr = opts.Length * 5 + 1;
        foreach (var (tok, off, len) in opts) { w.U8(tok); w.U8((byte)((hdr + off) >> 8)); w.U8((byte)(hdr + off)); w.U8(0); w.U8((byte)len); }
        w.U8(0xFF); w.Raw(data);
    }

    /// <summary>
    /// The password is never read and any user name is accepted; SQL Server checks the credentials
    /// and refuses a bad login with error 18456.
    /// </summary>
    void Login(byte[] p, Wr w)
    {
        var r = new Rd(p);
        r.Pos = 8; int size = r.I32();
        string Field(int at) { r.Pos = at; int off = r.U16(), len = r.U16(); r.Pos = off; return r.Chars(len); }
        string user = Field(40), db = Field(68);
        // An empty database name becomes master here, whereas SQL Server uses the login's default
        // database.
        if (db == "") db = "master";
        try
        {
            pg = new NpgsqlConnection(pgConnString); pg.Open();
            Pg("SET search_path = dbo, public");
            // T-SQL's SUM keeps its argument's type (PostgreSQL's sum(int) is bigint): the rewriter calls these instead
            Pg(@"CREATE FUNCTION pg_temp.tsum2(int, smallint) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
                 CREATE AGGREGATE pg_temp.tsum(smallint) (SFUNC = pg_temp.tsum2, STYPE = int);
                 CREATE AGGREGATE pg_temp.tsum(int) (SFUNC = int4pl, STYPE = int);
                 CREATE AGGREGATE pg_temp.tsum(bigint) (SFUNC = int8pl, STYPE = bigint);
                 CREATE AGGREGATE pg_temp.tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
                 CREATE AGGREGATE pg_temp.tsum(real) (SFUNC = float4pl, STYPE = real);
                 CREATE AGGREGATE pg_temp.tsum(double precision) (SFUNC = float8pl, STYPE = double precision)");
            exec = new Exec(pg, () => inTx);
        }
        catch (Exception e)
        {
            Program.Log("PostgreSQL connection failed: " + e.Message);
            w.Error("Login failed: the stand-in could not reach PostgreSQL: " + e.Message, 18456, 14);
            w.Done(0xFD, Wr.DoneError, 0, 0);
            return;
        }
        Program.Log($"login: user {user}, database {db}");
        w.EnvChange(1, db, "master");
        w.EnvChangeBin(7, TdsType.DefaultCollation, []);
        w.EnvChange(2, "us_english", "");
        var ack = new Wr();
        ack.U8(1); ack.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); ack.BVarChar("Microsoft SQL Server"); ack.Raw(new byte[] { 10, 50, 0x06, 0x40 });
        w.U8(0xAD); w.U16((ushort)ack.S.Length); w.Raw(ack.S.ToArray());
        int ps = size is >= 512 and <= 32767 ? size : 4096;
        w.EnvChange(4, ps.ToString(), packetSize.ToString());
        w.Done(0xFD, 0, 0, 0);
        Send(w.S.ToArray()); w.S.SetLength(0);
        packetSize = ps;
    }

    void Pg(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    void Batch(byte[] p, Wr w)
    {
        var r = new Rd(p); r.SkipAllHeaders();
        string text = Encoding.Unicode.GetString(p, r.Pos, p.Length - r.Pos);
        if (exec.RunBatch(text, [], w, false)) w.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] p, Wr w)
    {
        var r = new Rd(p); r.SkipAllHeaders();
        while (r.More)
        {
            int nameLen = r.U16(); string name = nameLen == 0xFFFF ? "#" + r.U16() : r.Chars(nameLen);
            r.U16(); // option flags
            var prms = new List<Param>();
            while (r.More && p[r.Pos] != 0xFF && p[r.Pos] != 0x80)
            {
                var prm = new Param { Ordinal = prms.Count, Name = r.BVarChar() };
                prm.Out = (r.U8() & 0x01) != 0;
                prm.Type = TdsType.Read(r);
                var v = prm.Type.ReadValue(r); prm.Value = v is DBNull ? null : v;
                prms.Add(prm);
            }
            if (r.More) r.U8(); // batch separator
            ushort more = r.More ? Wr.DoneMore : (ushort)0;
            bool ok; int status = 0; List<Param> outs;
            try
            {
                // Of the procedure ids only 10 (sp_executesql) is served; SQL Server also runs the
                // other ids, such as sp_prepare and sp_execute, which here give an error.
                if (name == "#10" || name.Split('.')[^1].Trim('[', ']').Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var values = prms.Skip(2).ToList();
                    ok = exec.RunBatch(prms[0].Value as string ?? "", values, w, true);
                    outs = values;
                }
                else if (name.StartsWith('#')) throw new SqlError($"RPC procedure id {name[1..]} is not handled by the stand-in");
                else
                {
                    Program.Log("rpc: " + name + Exec.ParamText(prms));
                    status = exec.CallProc(name, prms.Select(x => (x.Name, x, x.Out)).ToList(), w, 0xFF);
                    ok = true; outs = prms;
                }
            }
            catch (Exception e)
            {
                Program.Log("  !! " + Exec.Message(e));
                w.Error(Exec.Message(e), e is SqlError se ? se.Number : 50000);
                ok = false; outs = null;
            }
            if (!ok) { w.Done(0xFE, (ushort)(Wr.DoneError | more), 0, 0); continue; }
            w.ReturnStatus(status);
            foreach (var o in outs.Where(x => x.Out)) w.ReturnValue(o.Ordinal, o.Name, RetType(o.Type), o.Value);
            w.Done(0xFE, more, 0, 0);
        }
    }

    // the type an output parameter comes back as: its own, made nullable/writable
    static TdsType RetType(TdsType t) => t.Type switch
    {
        0x30 => TdsType.Of(TdsType.IntN, 1), 0x34 => TdsType.Of(TdsType.IntN, 2), 0x38 => TdsType.Of(TdsType.IntN, 4), 0x7F => TdsType.Of(TdsType.IntN, 8),
        0x32 => TdsType.Of(TdsType.BitN, 1), 0x3B => TdsType.Of(TdsType.FltN, 4), 0x3E => TdsType.Of(TdsType.FltN, 8),
        0x3C => TdsType.Of(TdsType.MoneyN, 8), 0x7A => TdsType.Of(TdsType.MoneyN, 4), 0x3D => TdsType.Of(TdsType.DateTimeN, 8), 0x3A => TdsType.Of(TdsType.DateTimeN, 4),
        0x37 => TdsType.Of(TdsType.DecN, 17, t.Prec, t.Scale), 0x3F => TdsType.Of(TdsType.NumN, 17, t.Prec, t.Scale),
        0x63 or 0xF1 => TdsType.Of(TdsType.NVarChar, 0xFFFF), 0x23 => new TdsType { Type = 0xA7, Len = 0xFFFF, Collation = t.Collation },
        0x22 => TdsType.Of(TdsType.BigVarBin, 0xFFFF),
        _ => t
    };

    void Transaction(byte[] p, Wr w)
    {
        var r = new Rd(p); r.SkipAllHeaders();
        int req = r.U16();
        try
        {
            // Requests other than begin, commit, rollback and save are answered with a plain DONE
            // and do nothing.
            switch (req)
            {
                case 5: Begin(r.U8()); break;                                   // TM_BEGIN_XACT
                case 7: case 8:                                                 // TM_COMMIT_XACT, TM_ROLLBACK_XACT
                    r.BVarChar(); bool again = r.More && r.U8() != 0;
                    Program.Log(req == 7 ? "commit" : "rollback");
                    if (inTx) Pg(req == 7 ? "COMMIT" : "ROLLBACK");
                    inTx = false;
                    w.EnvChangeBin(req == 7 ? (byte)9 : (byte)10, [], BitConverter.GetBytes(txDesc));
                    if (again) Begin(r.U8());
                    break;
                case 9: Pg("SAVEPOINT \"" + r.BVarChar().Replace("\"", "") + "\""); break; // TM_SAVE_XACT
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { w.Error(Exec.Message(e)); w.Done(0xFD, Wr.DoneError, 0, 0); }

        void Begin(byte iso)
        {
            Program.Log("begin transaction");
            // Snapshot (5) runs as PostgreSQL SERIALIZABLE, and read uncommitted or read committed
            // runs at PostgreSQL's default level, so the behaviour differs from SQL Server's
            // levels.
            Pg(iso switch { 3 => "BEGIN ISOLATION LEVEL REPEATABLE READ", 4 or 5 => "BEGIN ISOLATION LEVEL SERIALIZABLE", _ => "BEGIN" });
            inTx = true; txDesc = Interlocked.Increment(ref txCounter);
            w.EnvChangeBin(8, BitConverter.GetBytes(txDesc), []);
        }
    }
}
