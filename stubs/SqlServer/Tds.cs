// Stands in for SQL Server: TDS packet reading/writing and tokens for the SQLite-backed stand-in.
using System.Globalization;
using System.Numerics;
using System.Text;

sealed class TdsMessage { public byte Type, Status; public byte[] Data; }

// Packets in and out: requests may span several packets (EOM bit 0x01 ends them).
sealed class TdsStream
{
    readonly Stream s;
    public int PacketSize = 4096;
    public TdsStream(Stream s) { this.s = s; }

    public TdsMessage Read()
    {
        var body = new MemoryStream();
        var hdr = new byte[8];
        TdsMessage m = null;
        while (true)
        {
            if (!ReadFull(hdr)) return null;
            int len = hdr[2] << 8 | hdr[3];
            var part = new byte[Math.Max(0, len - 8)];
            if (!ReadFull(part)) return null;
            m ??= new TdsMessage { Type = hdr[0], Status = hdr[1] };
            body.Write(part);
            if ((hdr[1] & 1) != 0) break;
        }
        m.Data = body.ToArray();
        return m;
    }

    bool ReadFull(byte[] b)
    {
        for (int got = 0, n; got < b.Length; got += n)
            if ((n = s.Read(b, got, b.Length - got)) <= 0) return false;
        return true;
    }

    /// <summary>
    /// Packet headers leave the SPID bytes at zero, where SQL Server fills in the session's id.
    /// </summary>
    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            s.Write(p, 0, p.Length);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

// Reads the little-endian fields of a request.
sealed class TdsReader
{
    static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
    public uint U32() { var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
    public ulong U64() { var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = new byte[n]; Array.Copy(b, Pos, v, 0, n); Pos += n; return v; }
    public string Chars(int n) { var v = Encoding.Unicode.GetString(b, Pos, n * 2); Pos += n * 2; return v; }
    public string BVarChar() => Chars(U8());

    // ALL_HEADERS (total length includes its own 4 bytes) opens batch, RPC and TM requests.
    public void SkipAllHeaders()
    {
        uint n = b.Length - Pos >= 4 ? BitConverter.ToUInt32(b, Pos) : 0;
        if (n >= 4 && n <= b.Length - Pos) Pos += (int)n;
    }

    // A parameter's TYPE_INFO and value; returns DBNull.Value for a null.
    public object TypedValue()
    {
        byte t = U8();
        switch (t)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: case 0x32: return (long)U8();
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)(int)U32();
            case 0x7F: return (long)U64();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle((int)U32());
            case 0x3E: return BitConverter.Int64BitsToDouble((long)U64());
            case 0x26: case 0x68: // INTN, BITN
            {
                U8(); int n = U8();
                return n switch { 0 => DBNull.Value, 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)(int)U32(), _ => (long)U64() };
            }
            case 0x6D: // FLTN
            {
                U8(); int n = U8();
                return n == 0 ? DBNull.Value : n == 4 ? (double)BitConverter.Int32BitsToSingle((int)U32()) : BitConverter.Int64BitsToDouble((long)U64());
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                U8(); U8(); byte scale = U8(); int n = U8();
                if (n == 0) return DBNull.Value;
                bool neg = U8() == 0;
                var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                if (neg) mag = -mag;
                try { return (decimal)mag / (decimal)BigInteger.Pow(10, scale); }
                catch (OverflowException) { return (double)mag / Math.Pow(10, scale); }
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // (N)VARCHAR/(N)CHAR/BINARY
            {
                int max = U16();
                if (t != 0xA5 && t != 0xAD) Pos += 5; // collation
                byte[] data;
                if (max == 0xFFFF) data = Plp();
                else { int n = U16(); data = n == 0xFFFF ? null : Bytes(n); }
                return Decode(t, data);
            }
            case 0x23: case 0x63: case 0x22: // TEXT, NTEXT, IMAGE
            {
                U32();
                if (t != 0x22) Pos += 5;
                uint n = U32();
                return Decode(t, n == 0xFFFFFFFF ? null : Bytes((int)n));
            }
            default: throw new NotSupportedException($"parameter type 0x{t:X2} is not supported");
        }
    }

    byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n));
        return ms.ToArray();
    }

    /// <summary>
    /// VARCHAR, CHAR and TEXT bytes are always decoded as code page 1252, because the collation
    /// sent with them is skipped rather than read. SQL Server decodes them by the parameter's
    /// collation.
    /// </summary>
    static object Decode(byte t, byte[] d) =>
        d == null ? DBNull.Value
        : t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(d)
        : t == 0xA7 || t == 0xAF || t == 0x23 ? Ansi.GetString(d)
        : d;
}

enum Kind { Int, BigInt, Float, NVarChar, NVarCharMax, VarBinary, VarBinaryMax }

// Builds a response's token stream.
sealed class TdsWriter
{
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, flags, sort id 52 (code page 1252).
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    readonly MemoryStream ms = new();
    readonly BinaryWriter w;
    public TdsWriter() { w = new BinaryWriter(ms); }
    public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string now, string old)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (now.Length + old.Length)));
        w.Write(type); BVarChar(now); BVarChar(old);
    }

    public void EnvChange(byte type, byte[] now, byte[] old)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + now.Length + old.Length));
        w.Write(type); w.Write((byte)now.Length); w.Write(now); w.Write((byte)old.Length); w.Write(old);
    }

    /// <summary>
    /// The client's own TDS version is echoed back and the server version is fixed, where SQL
    /// Server answers with the version it agreed to.
    /// </summary>
    public void LoginAck(uint tdsVersion)
    {
        const string prog = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + 2 * prog.Length + 4));
        w.Write((byte)1);
        w.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
        BVarChar(prog);
        w.Write(new byte[] { 13, 0, 0x0F, 0xA0 }); // 13.0.4000
    }

    public void DoneToken(byte token, ushort status, ushort curCmd, long count)
    {
        w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
    }

    public void ErrorToken(int number, byte cls, string msg)
    {
        const string server = "SqlServerStandIn";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * server.Length + 1 + 4));
        w.Write(number); w.Write((byte)1); w.Write(cls);
        UsVarChar(msg); BVarChar(server); BVarChar(""); w.Write(1);
    }

    // Chooses a column's type from its values (SQLite types are per value), else from its declared type.
    public static Kind Pick(List<object[]> rows, int col, string declared)
    {
        bool anyInt = false, anyReal = false, anyText = false, anyBlob = false, big = false, longText = false;
        foreach (var r in rows)
            switch (r[col])
            {
                case long l: anyInt = true; big |= l < int.MinValue || l > int.MaxValue; break;
                case double: anyReal = true; break;
                case string s: anyText = true; longText |= s.Length > 4000; break;
                case byte[] b: anyBlob = true; longText |= b.Length > 8000; break;
            }
        declared = (declared ?? "").ToUpperInvariant();
        if (!anyInt && !anyReal && !anyText && !anyBlob)
            return declared.Contains("BIGINT") ? Kind.BigInt : declared.Contains("INT") ? Kind.Int
                : declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB") ? Kind.Float : Kind.NVarChar;
        if (anyText || anyBlob && (anyInt || anyReal)) return longText ? Kind.NVarCharMax : Kind.NVarChar;
        if (anyBlob) return longText ? Kind.VarBinaryMax : Kind.VarBinary;
        if (anyReal) return Kind.Float;
        return big || declared.Contains("BIGINT") ? Kind.BigInt : Kind.Int;
    }

    /// <summary>
    /// Only int, bigint, float, nvarchar and varbinary columns are ever described, each marked
    /// nullable. So dates, bits and decimals reach the client as one of these types, not as the
    /// column types SQL Server would report.
    /// </summary>
    public void ColMetadata(string[] names, Kind[] kinds)
    {
        w.Write((byte)0x81); w.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            w.Write(0u); w.Write((ushort)1); // user type, flags: nullable
            switch (kinds[i])
            {
                case Kind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case Kind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Kind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case Kind.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                case Kind.VarBinary: w.Write((byte)0xA5); w.Write((ushort)8000); break;
                case Kind.VarBinaryMax: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
            }
            BVarChar(names[i]);
        }
    }

    public void Row(Kind[] kinds, object[] vals)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            object v = vals[i];
            bool nul = v == null || v is DBNull;
            switch (kinds[i])
            {
                case Kind.Int: if (nul) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)(long)v); } break;
                case Kind.BigInt: if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                case Kind.Float: if (nul) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } break;
                case Kind.NVarChar: case Kind.NVarCharMax:
                    Var(kinds[i] == Kind.NVarCharMax, nul ? null : Encoding.Unicode.GetBytes(Text(v))); break;
                default: Var(kinds[i] == Kind.VarBinaryMax, nul ? null : (byte[])v); break;
            }
        }
    }

    static string Text(object v) => v switch
    {
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        byte[] b => Convert.ToHexString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };

    void Var(bool plp, byte[] d)
    {
        if (!plp) { if (d == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)d.Length); w.Write(d); } return; }
        if (d == null) { w.Write(ulong.MaxValue); return; }
        w.Write((ulong)d.Length);
        if (d.Length > 0) { w.Write(d.Length); w.Write(d); }
        w.Write(0);
    }
}
