// Stands in for SQL Server: settings, listener and SQLite execution of a small TDS server.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    static string connStr;

    static int Main(string[] args)
    {
        int port = 1433;
        string db = null;
        var loads = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (i + 1 >= args.Length) return Usage();
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--db": db = args[++i]; break;
                case "--load": loads.Add(args[++i]); break;
                default: return Usage();
            }
        }
        if (db == null) return Usage();
        db = Path.GetFullPath(db);
        connStr = new SqliteConnectionStringBuilder { DataSource = db, DefaultTimeout = 10, Pooling = false }.ToString();
        if (!File.Exists(db))
        {
            try
            {
                using var c = Open();
                Exec(c, "PRAGMA journal_mode=WAL");
                foreach (var f in loads)
                {
                    using var tx = c.BeginTransaction();
                    using var cmd = c.CreateCommand();
                    cmd.Transaction = tx;
                    cmd.CommandText = File.ReadAllText(f);
                    cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"loading {db} failed: {e.Message}");
                foreach (var suffix in new[] { "", "-wal", "-shm", "-journal" }) File.Delete(db + suffix);
                return 1;
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    static int Usage()
    {
        Console.Error.WriteLine("usage: SqlServer --port 1433 --db file.db [--load file.sql ...]");
        return 2;
    }

    public static SqliteConnection Open()
    {
        var c = new SqliteConnection(connStr);
        c.Open();
        Exec(c, "PRAGMA busy_timeout=10000");
        return c;
    }

    public static void Exec(SqliteConnection c, string sql)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }
}

// One client connection, with its own SQLite connection.
sealed class Session
{
    readonly TcpClient client;
    TdsStream ts;
    SqliteConnection db;
    long txId;

    public Session(TcpClient client) { this.client = client; }

    public void Run()
    {
        try
        {
            using (client)
            using (db = Program.Open())
            {
                ts = new TdsStream(client.GetStream());
                for (TdsMessage m; (m = ts.Read()) != null;) Handle(m);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
    }

    bool InTransaction => SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) == 0;

    void Handle(TdsMessage m)
    {
        // Reset-connection flag (pooled reuse): drop whatever transaction was left open.
        if ((m.Status & 0x08) != 0 && InTransaction) Program.Exec(db, "ROLLBACK");
        var w = new TdsWriter();
        switch (m.Type)
        {
            case 0x12: ts.Send(4, PreLogin()); return;
            case 0x10: Login(m.Data, w); return;
            case 1:
                var r = new TdsReader(m.Data);
                r.SkipAllHeaders();
                Batch(r.Chars((m.Data.Length - r.Pos) / 2), null, w, false);
                break;
            case 3: Rpc(m.Data, w); break;
            case 14: Tm(m.Data, w); break;
            case 6: w.DoneToken(TdsWriter.Done, TdsWriter.Attn, 0, 0); break;
            default:
                w.ErrorToken(50000, 16, $"request type {m.Type} is not supported");
                w.DoneToken(TdsWriter.Done, TdsWriter.Error, 0, 0);
                break;
        }
        ts.Send(4, w.ToArray());
    }

    static byte[] PreLogin()
    {
        // VERSION, ENCRYPTION = not supported (no TLS at all), INSTOPT, THREADID, MARS = off.
        var opts = new (byte Token, byte[] Value)[]
        {
            (0, new byte[] { 13, 0, 0x0F, 0xA0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
            (3, new byte[4]), (4, new byte[] { 0 }),
        };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (tok, val) in opts)
        {
            ms.Write(new[] { tok, (byte)(off >> 8), (byte)off, (byte)(val.Length >> 8), (byte)val.Length });
            off += val.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, val) in opts) ms.Write(val);
        return ms.ToArray();
    }

    /// <summary>
    /// Any login is accepted without checking the user name or password. The database the client
    /// names is only echoed back in the database change, and every name shares the one SQLite file.
    /// SQL Server, by contrast, authenticates the login and switches to the named database or
    /// fails.
    /// </summary>
    void Login(byte[] d, TdsWriter w)
    {
        uint version = BitConverter.ToUInt32(d, 4);
        int packet = (int)BitConverter.ToUInt32(d, 8);
        if (packet < 512 || packet > 32767) packet = 4096;
        int ib = BitConverter.ToUInt16(d, 68), cch = BitConverter.ToUInt16(d, 70);
        string name = cch > 0 ? Encoding.Unicode.GetString(d, ib, cch * 2) : "master";
        w.EnvChange(1, name, "master");
        w.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        w.LoginAck(version);
        w.EnvChange(4, packet.ToString(), "4096");
        w.DoneToken(TdsWriter.Done, 0, 0, 0);
        ts.Send(4, w.ToArray());
        ts.PacketSize = packet;
    }

    void Rpc(byte[] d, TdsWriter w)
    {
        const byte doneProc = TdsWriter.DoneProc;
        string error = null;
        int number = 50000;
        var ps = new List<(string Name, byte Status, object Value)>();
        string proc = "";
        try
        {
            var r = new TdsReader(d);
            r.SkipAllHeaders();
            int len = r.U16();
            proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "(procedure id)") : r.Chars(len);
            r.U16(); // option flags
            while (!r.End && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
                ps.Add((r.BVarChar(), r.U8(), r.TypedValue()));
        }
        catch (Exception e) { error = e.Message; }
        // Only sp_executesql is carried out, whether named or given as procedure id 10. Any other
        // procedure gets error 2812, where SQL Server would run it.
        if (error == null && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            (error, number) = ($"Could not find stored procedure '{proc}'.", 2812);
        if (error == null && (ps.Count == 0 || ps[0].Value is not string))
            (error, number) = ("Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.", 214);
        var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; error == null && i < ps.Count; i++)
        {
            var (n, status, v) = ps[i];
            if ((status & 0x02) != 0) // "default value": a SqlParameter whose Value is null
                (error, number) = ($"The parameterized query '({ps[1].Value}){ps[0].Value}' expects the parameter '{n}', which was not supplied.", 8178);
            else
                pars[n] = v is decimal m ? (m == decimal.Truncate(m) && Math.Abs(m) < 1e18m ? (long)m : (double)m) : v;
        }
        if (error != null)
        {
            w.ErrorToken(number, 16, error);
            w.DoneToken(doneProc, TdsWriter.Error, 0, 0);
            return;
        }
        bool ok = Batch((string)ps[0].Value, pars, w, true);
        w.DoneToken(doneProc, ok ? (ushort)0 : TdsWriter.Error, 0, 0);
    }

    /// <summary>
    /// Only begin, commit and rollback requests are handled, and the isolation level sent with a
    /// begin is not read. SQL Server also takes save-point and other transaction manager requests.
    /// </summary>
    void Tm(byte[] d, TdsWriter w)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        var desc = BitConverter.GetBytes(txId);
        try
        {
            switch (r.U16())
            {
                case 5: // TM_BEGIN_XACT
                    Program.Exec(db, "BEGIN");
                    w.EnvChange(8, BitConverter.GetBytes(++txId), Array.Empty<byte>());
                    break;
                case 7: // TM_COMMIT_XACT
                    if (InTransaction) Program.Exec(db, "COMMIT");
                    w.EnvChange(9, Array.Empty<byte>(), desc);
                    break;
                case 8: // TM_ROLLBACK_XACT
                    if (InTransaction) Program.Exec(db, "ROLLBACK");
                    w.EnvChange(10, Array.Empty<byte>(), desc);
                    break;
                default: throw new NotSupportedException("this transaction request is not supported");
            }
            w.DoneToken(TdsWriter.Done, 0, 0, 0);
        }
        catch (Exception e)
        {
            w.ErrorToken(50000, 16, e.Message);
            w.DoneToken(TdsWriter.Done, TdsWriter.Error, 0, 0);
        }
    }

    // Runs each statement of a batch; results as SQL Server sends them. False after an error.
    bool Batch(string sql, Dictionary<string, object> pars, TdsWriter w, bool rpc)
    {
        // The statements run as SQLite SQL, not T-SQL. Every failure is reported as error 50000,
        // class 16, with SQLite's message rather than SQL Server's own error number and text.
        var stmts = Split(sql);
        byte tok = rpc ? TdsWriter.DoneInProc : TdsWriter.Done;
        for (int i = 0; i < stmts.Count; i++)
        {
            ushort more = rpc || i < stmts.Count - 1 ? TdsWriter.More : (ushort)0;
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = stmts[i];
                _ = cmd.Parameters.Count; // else Microsoft.Data.Sqlite names no missing parameter in its error
                if (pars != null)
                    foreach (Match p in Regex.Matches(stmts[i], @"@\w+"))
                        if (pars.TryGetValue(p.Value, out var v) && !cmd.Parameters.Contains(p.Value))
                            cmd.Parameters.AddWithValue(p.Value, v);
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount > 0)
                {
                    int n = rd.FieldCount;
                    var names = new string[n];
                    var declared = new string[n];
                    for (int c = 0; c < n; c++)
                    {
                        names[c] = rd.GetName(c);
                        try { declared[c] = rd.GetDataTypeName(c); } catch (Exception) { }
                    }
                    var rows = new List<object[]>();
                    while (rd.Read())
                    {
                        var row = new object[n];
                        rd.GetValues(row);
                        rows.Add(row);
                    }
                    var kinds = new Kind[n];
                    for (int c = 0; c < n; c++) kinds[c] = TdsWriter.Pick(rows, c, declared[c]);
                    w.ColMetadata(names, kinds);
                    foreach (var row in rows) w.Row(kinds, row);
                    w.DoneToken(tok, (ushort)(TdsWriter.Count | more), 0xC1, rows.Count);
                    continue;
                }
                rd.Close();
                var verb = Regex.Match(stmts[i], @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
                ushort cur = verb switch { "INSERT" or "REPLACE" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                if (cur != 0) w.DoneToken(tok, (ushort)(TdsWriter.Count | more), cur, rd.RecordsAffected);
                else w.DoneToken(tok, more, 0, 0);
            }
            catch (Exception e)
            {
                w.ErrorToken(50000, 16, e.Message);
                if (!rpc) w.DoneToken(TdsWriter.Done, TdsWriter.Error, 0, 0);
                return false;
            }
        }
        if (stmts.Count == 0 && !rpc) w.DoneToken(TdsWriter.Done, 0, 0, 0);
        return true;
    }

    // Splits at semicolons outside quotes, [brackets] and comments.
    static List<string> Split(string sql)
    {
        var list = new List<string>();
        int start = 0;
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
            if (c == '\'' || c == '"' || c == '[' || c == '`') i = sql.IndexOf(c == '[' ? ']' : c, i + 1);
            else if (c == '-' && next == '-') i = sql.IndexOf('\n', i);
            else if (c == '/' && next == '*') i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal) is int j && j >= 0 ? j + 1 : -1;
            else if (c == ';') { list.Add(sql[start..i]); start = i + 1; }
            if (i < 0) break;
        }
        list.Add(sql[start..]);
        list.RemoveAll(string.IsNullOrWhiteSpace);
        return list;
    }
}
