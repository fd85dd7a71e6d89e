// Stands in for SQL Server (a stand-in, not the real server): the TDS 7.4 wire format it needs —
// reading requests, types and values, and writing tokens. Written from the MS-TDS documentation.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A TDS TYPE_INFO (and, for TVPs, the table's columns).</summary>
sealed class TdsType
{
    public byte Type; public int Len; public byte Prec, Scale; public byte[] Collation;
    public string Name;                 // TVP column name (usually empty)
    public ushort Flags;                // TVP column flags (0x0200 = default, no value sent)
    public string TvpTypeName; public List<TdsType> TvpCols;

    public const byte IntN = 0x26, BitN = 0x68, DecN = 0x6A, NumN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F,
        DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DtoN = 0x2B, Guid = 0x24, NVarChar = 0xE7, BigVarBin = 0xA5, Tvp = 0xF3;
    public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public bool UShortLen => Type is 0xA5 or 0xA7 or 0xAD or 0xAF or 0xE7 or 0xEF;
    public bool IsPlp => UShortLen && Len == 0xFFFF || Type == 0xF1;
    public bool IsString => Type is 0xA7 or 0xAF or 0xE7 or 0xEF or 0x23 or 0x63 or 0xF1;
    public bool IsUnicode => Type is 0xE7 or 0xEF or 0x63 or 0xF1;
    public bool IsBinary => Type is 0xA5 or 0xAD or 0x22;

    public static TdsType Of(byte type, int len = 0, byte prec = 0, byte scale = 0) =>
        new() { Type = type, Len = len, Prec = prec, Scale = scale, Collation = (type is 0xE7 or 0xA7) ? DefaultCollation : null };

    static int FixedLen(byte t) => t switch
    {
        0x1F => 0, 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x3A => 4, 0x3B => 4, 0x3C => 8, 0x3D => 8, 0x3E => 8, 0x7A => 4, _ => -1
    };

    public static TdsType Read(Rd r)
    {
        var t = new TdsType { Type = r.U8() };
        int fl = FixedLen(t.Type);
        if (fl >= 0) { t.Len = fl; return t; }
        switch (t.Type)
        {
            case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid: t.Len = r.U8(); break;
            case DecN: case NumN: case 0x37: case 0x3F: t.Len = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break;
            case DateN: break;
            case TimeN: case DateTime2N: case DtoN: t.Scale = r.U8(); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Len = r.U16(); t.Collation = r.Bytes(5); break;
            case 0xA5: case 0xAD: t.Len = r.U16(); break;
            case 0x23: case 0x63: t.Len = r.I32(); t.Collation = r.Bytes(5); break;
            case 0x22: t.Len = r.I32(); break;
            case 0xF1: if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); } break;
            case Tvp:
                r.BVarChar(); var schema = r.BVarChar(); t.TvpTypeName = (schema.Length > 0 ? schema + "." : "") + r.BVarChar();
                t.TvpCols = new();
                int n = r.U16();
                if (n != 0xFFFF)
                    for (int i = 0; i < n; i++)
                    {
                        r.I32(); var flags = r.U16(); var c = Read(r); c.Flags = flags; c.Name = r.BVarChar(); t.TvpCols.Add(c);
                    }
                for (byte tok; (tok = r.U8()) != 0;)   // optional TVP metadata tokens
                {
                    if (tok == 0x10) { int m = r.U16(); r.Bytes(m * 3); }
                    else if (tok == 0x11) { int m = r.U16(); r.Bytes(m * 2); }
                    else throw new InvalidDataException($"TVP metadata token 0x{tok:X2}");
                }
                break;
            // Any type not listed above, such as sql_variant or a CLR user-defined type, throws
            // here, while SQL Server accepts those types in RPC parameters.
            default: throw new InvalidDataException($"TDS type 0x{t.Type:X2} not handled");
        }
        return t;
    }

    public void Write(Wr w)
    {
        w.U8(Type);
        if (FixedLen(Type) >= 0) return;
        switch (Type)
        {
            case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid: w.U8((byte)Len); break;
            // The length byte is always 17 and a zero precision becomes 38, whatever Len holds,
            // whereas SQL Server sends the column's own precision and the length that precision
            // needs, such as 9 for precision 10.
            case DecN: case NumN: case 0x37: case 0x3F: w.U8(17); w.U8(Prec == 0 ? (byte)38 : Prec); w.U8(Scale); break;
            case DateN: break;
            case TimeN: case DateTime2N: case DtoN: w.U8(Scale); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: w.U16((ushort)Len); w.Raw(Collation ?? DefaultCollation); break;
            case 0xA5: case 0xAD: w.U16((ushort)Len); break;
            default: throw new InvalidDataException($"cannot describe TDS type 0x{Type:X2}");
        }
    }

    // ---- values ----
    static readonly DateTime Base1900 = new(1900, 1, 1);
    static Encoding Ansi => Encoding.GetEncoding(1252);

    public object ReadValue(Rd r)
    {
        if (Type == Tvp)
        {
            var rows = new List<object[]>();
            for (byte tok; (tok = r.U8()) == 0x01;)
                rows.Add(TvpCols.Select(c => (c.Flags & 0x0200) != 0 ? DBNull.Value : c.ReadValue(r)).ToArray());
            return rows;
        }
        byte[] b;
        int fl = FixedLen(Type);
        if (fl >= 0) b = r.Bytes(fl);
        else if (IsPlp) { b = r.Plp(); if (b == null) return DBNull.Value; }
        else if (UShortLen) { int n = r.U16(); if (n == 0xFFFF) return DBNull.Value; b = r.Bytes(n); }
        else if (Type is 0x23 or 0x63 or 0x22) { int n = r.I32(); if (n < 0) return DBNull.Value; b = r.Bytes(n); }
        else { int n = r.U8(); if (n == 0) return DBNull.Value; b = r.Bytes(n); }
        return Decode(b);
    }

    object Decode(byte[] b)
    {
        switch (Type)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: case 0x34: case 0x38: case 0x7F: case IntN:
                return b.Length switch { 1 => (object)(short)b[0], 2 => BinaryPrimitives.ReadInt16LittleEndian(b), 4 => BinaryPrimitives.ReadInt32LittleEndian(b), _ => BinaryPrimitives.ReadInt64LittleEndian(b) };
            case 0x32: case BitN: return b[0] != 0;
            case 0x3B: case 0x3E: case FltN:
                return b.Length == 4 ? (object)BinaryPrimitives.ReadSingleLittleEndian(b) : BinaryPrimitives.ReadDoubleLittleEndian(b);
            case 0x3C: case 0x7A: case MoneyN:
                long m = b.Length == 4 ? BinaryPrimitives.ReadInt32LittleEndian(b)
                    : ((long)BinaryPrimitives.ReadInt32LittleEndian(b) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4));
                return m / 10000m;
            case 0x3A: case 0x3D: case DateTimeN:
                if (b.Length == 4) return Base1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2)));
                return Base1900.AddDays(BinaryPrimitives.ReadInt32LittleEndian(b))
                    .AddMilliseconds((int)(BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4)) / 0.3 + 0.5));
            case DecN: case NumN: case 0x37: case 0x3F: return ToDecimal(b[0] == 1, new BigInteger(b.AsSpan(1), isUnsigned: true), Scale);
            case DateN: return DateTime.MinValue.AddDays(U24(b, 0));
            case TimeN: return new TimeSpan(TimeTicks(b, 0, b.Length));
            case DateTime2N: return DateTime.MinValue.AddDays(U24(b, b.Length - 3)).AddTicks(TimeTicks(b, 0, b.Length - 3));
            case DtoN:
                var utc = DateTime.MinValue.AddDays(U24(b, b.Length - 5)).AddTicks(TimeTicks(b, 0, b.Length - 5));
                var off = TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(b.AsSpan(b.Length - 2)));
                return new DateTimeOffset(utc + off, off);
            case Guid: return new Guid(b);
            default:
                if (IsString) return IsUnicode ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                if (IsBinary) return b;
                throw new InvalidDataException($"TDS type 0x{Type:X2} value not handled");
        }
    }

    static int U24(byte[] b, int o) => b[o] | b[o + 1] << 8 | b[o + 2] << 16;
    long TimeTicks(byte[] b, int o, int n)
    {
        long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | b[o + i];
        for (int s = Scale; s < 7; s++) v *= 10;
        return v;
    }

    static decimal ToDecimal(bool positive, BigInteger mag, int scale)
    {
        while (scale > 28 || mag >= BigInteger.One << 96) { mag /= 10; scale--; }
        var bytes = new byte[12]; mag.TryWriteBytes(bytes, out _, isUnsigned: true);
        return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), !positive, (byte)scale);
    }

    public static BigInteger Scaled(decimal d, int scale)
    {
        d = Math.Round(d, Math.Min(scale, 28));
        var bits = decimal.GetBits(d);
        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
        int e = (bits[3] >> 16) & 0xFF;
        return e <= scale ? mag * BigInteger.Pow(10, scale - e) : mag / BigInteger.Pow(10, e - scale);
    }

    public void WriteValue(Wr w, object v)
    {
        bool nul = v == null || v is DBNull;
        if (IsPlp)
        {
            if (nul) { w.I64(-1); return; }
            var data = Bytes(v); w.I64(data.Length);
            if (data.Length > 0) { w.I32(data.Length); w.Raw(data); }
            w.I32(0); return;
        }
        if (UShortLen)
        {
            if (nul) { w.U16(0xFFFF); return; }
            var data = Bytes(v); w.U16((ushort)data.Length); w.Raw(data); return;
        }
        if (nul) { w.U8(0); return; }
        switch (Type)
        {
            case IntN:
                long l = Convert.ToInt64(v); w.U8((byte)Len);
                if (Len == 1) w.U8((byte)l); else if (Len == 2) w.U16((ushort)l); else if (Len == 4) w.I32((int)l); else w.I64(l);
                break;
            case BitN: w.U8(1); w.U8(Convert.ToBoolean(v) ? (byte)1 : (byte)0); break;
            case FltN:
                if (Len == 4) { w.U8(4); w.Raw(BitConverter.GetBytes(Convert.ToSingle(v))); }
                else { w.U8(8); w.Raw(BitConverter.GetBytes(Convert.ToDouble(v))); }
                break;
            case MoneyN:
                long mv = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                if (Len == 4) { w.U8(4); w.I32((int)mv); } else { w.U8(8); w.I32((int)(mv >> 32)); w.I32((int)mv); }
                break;
            case DecN: case NumN:
                decimal d = Convert.ToDecimal(v); var mag = Scaled(Math.Abs(d), Scale);
                var buf = new byte[16]; mag.TryWriteBytes(buf, out _, isUnsigned: true);
                // Every non-null decimal or numeric value goes out as 17 bytes (one sign byte plus
                // 16 of magnitude) regardless of precision, whereas SQL Server sends 5, 9, 13 or
                // 17 bytes according to the column's precision.
                w.U8(17); w.U8(d < 0 ? (byte)0 : (byte)1); w.Raw(buf); break;
            case DateTimeN:
                var dt = AsDateTime(v);
                if (Len == 4) { w.U8(4); w.U16((ushort)(dt - Base1900).Days); w.U16((ushort)dt.TimeOfDay.TotalMinutes); break; }
                int days = (int)Math.Floor((dt - Base1900).TotalDays);
                long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (t300 >= 25920000) { days++; t300 = 0; }
                w.U8(8); w.I32(days); w.I32((int)t300); break;
            case DateN: w.U8(3); W24(w, AsDateTime(v).Date.Subtract(DateTime.MinValue).Days); break;
            case TimeN: { var ts = v is TimeSpan x ? x : AsDateTime(v).TimeOfDay; WriteTime(w, ts.Ticks, 0); break; }
            case DateTime2N: { var x = AsDateTime(v); WriteTime(w, x.TimeOfDay.Ticks, 3); W24(w, x.Date.Subtract(DateTime.MinValue).Days); break; }
            case DtoN:
            {
                var o = v is DateTimeOffset x ? x : new DateTimeOffset(DateTime.SpecifyKind(AsDateTime(v), DateTimeKind.Utc));
                var u = o.UtcDateTime; WriteTime(w, u.TimeOfDay.Ticks, 5); W24(w, u.Date.Subtract(DateTime.MinValue).Days); w.U16((ushort)(short)o.Offset.TotalMinutes);
                break;
            }
            case Guid: w.U8(16); w.Raw((v is Guid g ? g : System.Guid.Parse(v.ToString())).ToByteArray()); break;
            default: throw new InvalidDataException($"cannot write a value of TDS type 0x{Type:X2}");
        }
    }

    static DateTime AsDateTime(object v) => v switch
    {
        DateTime d => d, DateTimeOffset o => o.DateTime, DateOnly d => d.ToDateTime(TimeOnly.MinValue), _ => Convert.ToDateTime(v)
    };
    static void W24(Wr w, int v) { w.U8((byte)v); w.U8((byte)(v >> 8)); w.U8((byte)(v >> 16)); }
    void WriteTime(Wr w, long ticks, int extra)
    {
        for (int s = Scale; s < 7; s++) ticks /= 10;
        int n = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
        w.U8((byte)(n + extra));
        for (int i = 0; i < n; i++) { w.U8((byte)ticks); ticks >>= 8; }
    }

    byte[] Bytes(object v)
    {
        if (IsBinary) return v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
        string s = v switch
        {
            bool bo => bo ? "1" : "0", DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture), _ => v.ToString()
        };
        return IsUnicode ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
    }
}

/// <summary>Reads a request payload.</summary>
sealed class Rd(byte[] b, int pos = 0)
{
    public int Pos = pos;
    public bool More => Pos < b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(b, Pos, n * 2); Pos += n * 2; return s; }
    public string BVarChar() => Chars(U8());
    public string UsVarChar() => Chars(U16());
    public byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) { ms.Write(b, Pos, n); Pos += n; }
        return ms.ToArray();
    }
    public void SkipAllHeaders() { int total = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += total; }
}

/// <summary>Writes a response token stream.</summary>
sealed class Wr
{
    public readonly MemoryStream S = new();
    public void U8(byte v) => S.WriteByte(v);
    public void U16(ushort v) { Span<byte> x = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(x, v); S.Write(x); }
    public void I32(int v) { Span<byte> x = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(x, v); S.Write(x); }
    public void I64(long v) { Span<byte> x = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(x, v); S.Write(x); }
    public void Raw(byte[] v) => S.Write(v);
    public void BVarChar(string s) { U8((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16((ushort)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    // ---- tokens ----
    public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
    public void Done(byte token, ushort status, ushort curCmd, long count) { U8(token); U16(status); U16(curCmd); I64(count); }

    /// <summary>ENVCHANGE with string values (database, language, packet size).</summary>
    public void EnvChange(byte type, string nv, string ov)
    {
        var sub = new Wr(); sub.U8(type); sub.BVarChar(nv); sub.BVarChar(ov);
        U8(0xE3); U16((ushort)sub.S.Length); Raw(sub.S.ToArray());
    }
    /// <summary>ENVCHANGE with binary values (collation, transactions, reset ack).</summary>
    public void EnvChangeBin(byte type, byte[] nv, byte[] ov)
    {
        U8(0xE3); U16((ushort)(3 + nv.Length + ov.Length)); U8(type);
        U8((byte)nv.Length); Raw(nv); U8((byte)ov.Length); Raw(ov);
    }

    public void Error(string msg, int number = 50000, byte cls = 16)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        // State is always 1, the server name is a fixed string, the procedure name is empty and
        // the line number is 1, whereas SQL Server fills these from the actual error, server and
        // batch.
        var sub = new Wr(); sub.I32(number); sub.U8(1); sub.U8(cls); sub.UsVarChar(msg); sub.BVarChar("STANDIN"); sub.BVarChar(""); sub.I32(1);
        U8(0xAA); U16((ushort)sub.S.Length); Raw(sub.S.ToArray());
    }

    public void ColMetadata(IList<(string Name, TdsType Type)> cols)
    {
        U8(0x81); U16((ushort)cols.Count);
        // Every column gets user type 0 and the same fixed flags, nullable among them, whereas SQL
        // Server sets these per column from the table or expression it describes.
        foreach (var (name, t) in cols) { I32(0); U16(0x0001 | 0x0008); t.Write(this); BVarChar(name); }
    }

    public void Row(IList<(string Name, TdsType Type)> cols, object[] row)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++) cols[i].Type.WriteValue(this, row[i]);
    }

    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public void ReturnValue(int ordinal, string name, TdsType t, object v)
    {
        // The status byte 0x01 marks every return value as an output parameter, and the user type
        // 0 and nullable flag are fixed, whereas SQL Server takes these from the parameter being
        // returned.
        U8(0xAC); U16((ushort)ordinal); BVarChar(name); U8(0x01); I32(0); U16(0x0001);
        t.Write(this); t.WriteValue(this, v);
    }
}
