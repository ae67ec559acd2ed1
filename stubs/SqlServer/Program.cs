// Stand-in for SQL Server, used because SQL Server can't be had on this machine.
// A small TDS 7.4 server (no TLS) that hands each statement to SQLite (see Engine.cs).
// Usage: SqlServer <port> <dataDir> <script.sql> [<script.sql> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: SqlServer <port> <dataDir> <script.sql> [<script.sql> ...]");
            Environment.Exit(2);
        }
        int port = int.Parse(args[0]);
        var engine = new Engine(args[1], args.Skip(2).Select(Path.GetFullPath).ToArray());
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, engine).Run()) { IsBackground = true }.Start();
        }
    }
}

// One client connection.
class Session
{
    readonly TcpClient tcp;
    readonly NetworkStream net;
    readonly Engine engine;
    SqliteConnection db;
    int packetSize = 4096;
    long tran;                                                              // the open transaction's id, 0 when none
    static long lastTran;

    public Session(TcpClient tcp, Engine engine)
    {
        this.tcp = tcp;
        this.engine = engine;
        tcp.NoDelay = true;
        net = tcp.GetStream();
    }

    public void Run()
    {
        try
        {
            using (tcp)
                while (ReadMessage() is (int type, byte[] msg, bool reset))
                {
                    if (reset) EndTran(null, false);
                    var w = new Tds();
                    int size = packetSize;
                    bool ok = true;
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: ok = Login(msg, w, out size); break;
                        // Each batch and each RPC holds the database's lock for its whole run, so
                        // sessions on one database execute one at a time, unlike SQL Server, which
                        // runs them concurrently under row and page locks.
                        case 0x01: lock (db) engine.Run(db, SqlText(msg), Vars(), w, false); break;
                        case 0x03: lock (db) Rpc(msg, w); break;
                        case 0x0E: Tran(msg, w); break;
                        // Attention only gets its acknowledgment, since each request has run to
                        // completion before the next message is read, so nothing is cancelled as
                        // SQL Server would cancel a running request.
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break;     // attention: acknowledge
                        default: w.Error($"TDS message type 0x{type:X2} is not supported"); w.Done(0xFD, 2, 0, 0); break;
                    }
                    Send(w.ToArray());
                    packetSize = size;
                    if (!ok) return;
                }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { EndTran(null, false); }
    }

    // Transaction manager request (begin 5, commit 7, rollback 8). From begin to commit or rollback
    // the session holds the database's lock, so other sessions wait as they would for SQL Server's
    // locks, and SQLite runs the statements in one transaction.
    void Tran(byte[] m, Tds w)
    {
        int request = BitConverter.ToUInt16(m, BitConverter.ToInt32(m, 0));
        // Besides begin, commit and rollback, requests such as a savepoint (9) get only an error,
        // where SQL Server would carry them out.
        if (request == 5 && tran == 0)
        {
            Monitor.Enter(db);
            Sqlite("BEGIN");
            tran = Interlocked.Increment(ref lastTran);
            w.Token(0xE3, t => { t.B(8); t.B(8); t.U64(tran); t.B(0); });
        }
        else if ((request == 7 || request == 8) && tran != 0) EndTran(w, request == 7);
        else w.Error($"transaction request {request} is not supported here");
        w.Done(0xFD, 0, 0, 0);
    }

    // Commits or rolls back the open transaction, if any, and releases the database's lock.
    void EndTran(Tds w, bool commit)
    {
        if (tran == 0) return;
        long id = tran;
        tran = 0;
        try { Sqlite(commit ? "COMMIT" : "ROLLBACK"); }
        finally { Monitor.Exit(db); }
        w?.Token(0xE3, t => { t.B(commit ? 9 : 10); t.B(0); t.B(8); t.U64(id); });
    }

    void Sqlite(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    static Dictionary<string, object> Vars() => new(StringComparer.OrdinalIgnoreCase);

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        for (int o = 0, r; o < n; o += r)
            if ((r = net.Read(b, o, n - o)) <= 0) return null;
        return b;
    }

    // Reassembles one message from its packets; besides end-of-message, the first packet's status
    // tells whether a pooled connection is being reset (which ends its open transaction).
    (int, byte[], bool)? ReadMessage()
    {
        var body = new MemoryStream();
        int type = -1;
        bool reset = false;
        while (true)
        {
            byte[] h = ReadExact(8);
            if (h == null) return null;
            if (type < 0) { type = h[0]; reset = (h[1] & 0x08) != 0; }
            byte[] p = ReadExact(((h[2] << 8) | h[3]) - 8);
            if (p == null) return null;
            body.Write(p);
            if ((h[1] & 1) != 0) return (type, body.ToArray(), reset);
        }
    }

    // Sends a reply as packets of type 4 no bigger than the packet size.
    void Send(byte[] data)
    {
        var o = new MemoryStream();
        int max = packetSize - 8, id = 1, pos = 0;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            bool last = pos + n >= data.Length;
            o.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 });
            o.Write(data, pos, n);
            pos += n;
        } while (pos < data.Length);
        net.Write(o.ToArray());
    }

    static void PreLogin(Tds w)
    {
        // VERSION, ENCRYPTION = 2 (not supported), INSTOPT, THREADID, MARS = 0
        byte[][] opts = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; off += opts[i].Length, i++)
            w.Bytes(new byte[] { (byte)i, (byte)(off >> 8), (byte)off, 0, (byte)opts[i].Length });
        w.B(0xFF);
        foreach (var o in opts) w.Bytes(o);
    }

    // LOGIN7: any user and password; opens the requested database.
    bool Login(byte[] m, Tds w, out int size)
    {
        size = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
        // An empty database name makes Open throw, so such a login fails, whereas SQL Server would
        // connect to the login's default database.
        string name = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
        try { db = engine.Open(name); }
        catch (Exception e)
        {
            w.Error($"Cannot open database \"{name}\" requested by the login. The login failed. ({e.Message})", 4060, 11);
            w.Done(0xFD, 2, 0, 0);
            return false;
        }
        w.EnvChange(1, name, "master");
        w.Token(0xE3, t => { t.B(7); t.B(5); t.Bytes(Tds.Collation); t.B(0); });
        w.Token(0xAD, t => { t.B(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BStr("Microsoft SQL Server"); t.Bytes(new byte[] { 16, 0, 0, 0 }); });
        w.EnvChange(4, size.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    // SQLBatch: ALL_HEADERS (its first 4 bytes are its length), then UTF-16 text.
    static string SqlText(byte[] m)
    {
        int skip = BitConverter.ToInt32(m, 0);
        if (skip < 0 || skip > m.Length) skip = 0;
        return Encoding.Unicode.GetString(m, skip, m.Length - skip);
    }

    // RPC: sp_executesql (proc id 10) or a stored procedure by name, with parameters.
    void Rpc(byte[] m, Tds w)
    {
        var ps = new List<(string Name, bool Output, object Value)>();
        var vars = Vars();
        string err;
        try
        {
            var r = new Reader(m, BitConverter.ToInt32(m, 0));
            int len = r.U16();
            string proc = len == 0xFFFF ? (r.U16() == 10 ? null : throw new Exception("only sp_executesql is supported by id")) : r.Str(len);
            r.U16();                                                       // option flags
            while (r.More && r.Peek < 0x80)                                 // 0x80/0xFF would start another RPC
            {
                string name = r.Str(r.B());
                int status = r.B();
                ps.Add((name, (status & 1) != 0, r.Value()));
            }
            foreach (var p in ps.Skip(proc == null ? 2 : 0)) vars[p.Name] = p.Value;
            err = proc == null ? engine.Run(db, (string)ps[0].Value, vars, w, true) : engine.RunProc(db, proc, vars, w);
        }
        catch (Exception e)
        {
            w.Error(err = e.Message);
        }
        // The return status is always 0, whatever the procedure does, where SQL Server sends the
        // value of its RETURN statement.
        w.B(0x79); w.U32(0);                                                // RETURNSTATUS
        for (int i = 0; i < ps.Count; i++)
            if (ps[i].Output) w.ReturnValue(i, ps[i].Name, vars.TryGetValue(ps[i].Name, out var v) ? v : null);
        w.Done(0xFE, err == null ? 0 : 2, 0, 0);                           // DONEPROC
    }
}

// Reads request data (little-endian).
class Reader
{
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    const string Cp1252High = "€\u0081‚ƒ„…†‡ˆ‰Š‹Œ\u008DŽ\u008F\u0090‘’“”•–—˜™š›œ\u009DžŸ";
    readonly byte[] b;
    int p;

    public Reader(byte[] b, int p) { this.b = b; this.p = p; }
    public bool More => p < b.Length;
    public int Peek => b[p];
    public int B() => b[p++];
    public int U16() { p += 2; return BitConverter.ToUInt16(b, p - 2); }
    public int I32() { p += 4; return BitConverter.ToInt32(b, p - 4); }
    public byte[] Bytes(int n) { p += n; return b.AsSpan(p - n, n).ToArray(); }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    // Code page 1252 (the collation's), mapped byte by byte.
    static string Cp1252(byte[] s) => new string(s.Select(c => c >= 0x80 && c < 0xA0 ? Cp1252High[c - 0x80] : (char)c).ToArray());

    // Long values in chunks (PLP); null when the total length is all ones.
    byte[] Plp()
    {
        p += 8;
        if (BitConverter.ToInt64(b, p - 8) == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    // A parameter's TYPE_INFO and value as long, double, string, DateTime or null: the types the
    // program binds (Int and BigInt, a double, Decimal, DateTime, Char, VarChar and NVarChar).
    public object Value()
    {
        int type = B();
        switch (type)
        {
            case 0x26: case 0x6D: case 0x6F:                                   // INTN FLTN DATETIMN
            {
                B();
                int n = B();
                if (n == 0) return null;
                byte[] v = Bytes(n);
                return type switch
                {
                    0x26 => (object)(n == 4 ? BitConverter.ToInt32(v) : BitConverter.ToInt64(v)),
                    0x6D => BitConverter.ToDouble(v),
                    _ => Epoch.AddDays(BitConverter.ToInt32(v)).AddTicks(BitConverter.ToUInt32(v, 4) * 100000L / 3)
                };
            }
            case 0x6C:                                                          // NUMERICN (Decimal)
            {
                B(); B();
                int scale = B(), n = B();
                if (n == 0) return null;
                int sign = B();
                double d = (double)new BigInteger(Bytes(n - 1), isUnsigned: true) / Math.Pow(10, scale);
                return sign == 1 ? d : -d;
            }
            case 0xE7: case 0xAF: case 0xA7:                                   // NVARCHAR, CHAR, VARCHAR
            {
                int max = U16();
                Bytes(5);                                                       // collation
                byte[] v = max == 0xFFFF ? Plp() : U16() is int n && n != 0xFFFF ? Bytes(n) : null;
                return v == null ? null : type == 0xE7 ? Encoding.Unicode.GetString(v) : Cp1252(v);
            }
            default: throw new NotSupportedException($"parameter type 0x{type:X2} is not supported");
        }
    }
}

// Writes response tokens (little-endian).
class Tds
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    readonly MemoryStream ms = new MemoryStream();

    public byte[] ToArray() => ms.ToArray();
    public void B(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
    public void U64(long v) { U32(v); U32(v >> 32); }
    public void Bytes(byte[] v) => ms.Write(v);
    public void BStr(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // A token with a 2-byte length before its body.
    public void Token(int type, Action<Tds> body)
    {
        var t = new Tds();
        body(t);
        B(type); U16((int)t.ms.Length); Bytes(t.ToArray());
    }

    public void EnvChange(int type, string now, string old) => Token(0xE3, t => { t.B(type); t.BStr(now); t.BStr(old); });

    public void Error(string msg, int number = 50000, int cls = 16) =>
        Token(0xAA, t => { t.U32(number); t.B(1); t.B(cls); t.UStr(msg); t.BStr("SqlServer"); t.BStr(""); t.U32(1); });

    // DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); status bits: 1 more, 2 error, 0x10 count.
    public void Done(int token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); U64(count); }

    public void ColMetadata(string[] names, Kind[] kinds)
    {
        B(0x81); U16(names.Length);
        for (int i = 0; i < names.Length; i++) { U32(0); U16(0x0009); TypeInfo(kinds[i]); BStr(names[i]); }
    }

    public void ReturnValue(int ordinal, string name, object v)
    {
        Kind k = v switch { long l when l < int.MinValue || l > int.MaxValue => Kind.I8, double => Kind.F8, string => Kind.Str, DateTime => Kind.Date, _ => Kind.I4 };
        B(0xAC); U16(ordinal); BStr(name); B(1); U32(0); U16(0x0009); TypeInfo(k); Value(k, v);
    }

    void TypeInfo(Kind k)
    {
        switch (k)
        {
            case Kind.I4: B(0x26); B(4); break;
            case Kind.I8: B(0x26); B(8); break;
            case Kind.F8: B(0x6D); B(8); break;
            case Kind.Date: B(0x6F); B(8); break;
            case Kind.Bit: B(0x68); B(1); break;
            // Every text column, whatever its declared length, is described as NVARCHAR(4000), and
            // Value cuts longer strings to 4000 characters, whereas SQL Server sends varchar(max)
            // and nvarchar(max) data whole.
            default: B(0xE7); U16(8000); Bytes(Collation); break;          // NVARCHAR(4000)
        }
    }

    public void Value(Kind k, object v)
    {
        if (v == null) { if (k == Kind.Str) U16(0xFFFF); else B(0); return; }
        switch (k)
        {
            case Kind.I4: B(4); U32(Convert.ToInt64(v)); break;
            case Kind.I8: B(8); U64(Convert.ToInt64(v)); break;
            case Kind.F8: B(8); U64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
            case Kind.Bit: B(1); B((bool)v ? 1 : 0); break;
            case Kind.Date:
                var d = (DateTime)v;
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                int days = (d.Date - Epoch).Days;
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                B(8); U32(days); U32(ticks);
                break;
            default:
                string s = v.ToString();
                if (s.Length > 4000) s = s.Substring(0, 4000);
                U16(s.Length * 2); Bytes(Encoding.Unicode.GetBytes(s));
                break;
        }
    }
}
