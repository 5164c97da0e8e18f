// SQL Server stand-in: the TDS type of a result column, from the column's declared T-SQL type (kept in the
// SQLite schema) or, for expressions, from its values; and the encoding of its values in ROW tokens.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

sealed class Column
{
    public const byte NVarChar = 0xE7, NText = 0x63, Text = 0x23, IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, FloatN = 0x6D, DateTimeN = 0x6F;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Base1900 = new(1900, 1, 1);
    public static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);

    public string Name;
    public byte Type, Precision, Scale;
    public int Length;
    public bool IsString => Type is NVarChar or NText or Text;

    // nvarchar(35), decimal(14,3), datetime ... → TDS type; null when the type is not known
    public static Column FromDeclared(string name, string declared)
    {
        if (string.IsNullOrEmpty(declared)) return null;
        string d = declared.ToLowerInvariant().Replace(" ", "");
        int p = d.IndexOf('(');
        string type = p < 0 ? d : d[..p];
        var args = p < 0 ? Array.Empty<int>() : d[(p + 1)..].TrimEnd(')').Split(',')
            .Select(a => int.TryParse(a, out int v) ? v : 4000).ToArray();
        var c = new Column { Name = name };
        switch (type)
        {
            case "nvarchar" or "nchar" or "varchar" or "char" or "sysname":
                int chars = args.Length > 0 ? args[0] : 1;
                // Every character type here, including varchar and char, is sent as nvarchar, or
                // as ntext past 4000 characters; SQL Server sends varchar and char columns as
                // single-byte character types.
                if (chars > 4000) c.Type = NText; else { c.Type = NVarChar; c.Length = chars * 2; }
                break;
            case "ntext": c.Type = NText; break;
            case "text": c.Type = Text; break;
            case "int": c.Type = IntN; c.Length = 4; break;
            case "bigint": c.Type = IntN; c.Length = 8; break;
            case "smallint": c.Type = IntN; c.Length = 2; break;
            case "tinyint": c.Type = IntN; c.Length = 1; break;
            case "bit": c.Type = BitN; c.Length = 1; break;
            // real is sent as an 8-byte float here, while SQL Server sends real as a 4-byte float.
            case "float" or "real": c.Type = FloatN; c.Length = 8; break;
            // smalldatetime goes out as an 8-byte datetime here, while SQL Server sends
            // smalldatetime as a 4-byte datetime.
            case "datetime" or "smalldatetime" or "date" or "datetime2": c.Type = DateTimeN; c.Length = 8; break;
            case "decimal" or "numeric" or "money":
                c.Type = DecimalN;
                c.Precision = (byte)(type == "money" ? 19 : args.Length > 0 ? args[0] : 18);
                c.Scale = (byte)(type == "money" ? 4 : args.Length > 1 ? args[1] : 0);
                c.Length = c.Precision <= 9 ? 5 : c.Precision <= 19 ? 9 : c.Precision <= 28 ? 13 : 17;
                break;
            default: return null;
        }
        return c;
    }

    public static Column For(string name, string declared, List<object[]> rows, int ordinal)
    {
        // SQL Server gives an expression without alias no name; SQLite names it by its text
        if (name.IndexOfAny("()'+-*/|=<>,".ToCharArray()) >= 0 || name.Length == 0 || char.IsDigit(name[0])) name = "";
        var c = FromDeclared(name, declared);
        if (c != null) return c;
        var values = rows.Select(r => r[ordinal]).Where(v => v != null).ToList();
        if (values.Count > 0 && values.All(v => v is long))
            return new Column { Name = name, Type = IntN, Length = values.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 4 : 8 };
        if (values.Count > 0 && values.All(v => v is long or double)) return new Column { Name = name, Type = FloatN, Length = 8 };
        return values.Any(v => v.ToString().Length > 4000) ? new Column { Name = name, Type = NText }
            : new Column { Name = name, Type = NVarChar, Length = 8000 };
    }

    public static string FormatDate(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    public void WriteMeta(TokenWriter w)
    {
        w.I32(0);           // user type
        w.U16(0x0009);      // nullable, updatable
        w.B(Type);
        switch (Type)
        {
            case NVarChar: w.U16(Length); w.Collation(); break;
            case NText or Text: w.I32(int.MaxValue); w.Collation(); w.B(1); w.UsVarChar("T"); break;
            case DecimalN: w.B((byte)Length); w.B(Precision); w.B(Scale); break;
            default: w.B((byte)Length); break;
        }
        w.BVarChar(Name);
    }

    public void WriteValue(TokenWriter w, object v)
    {
        try
        {
            switch (Type)
            {
                case NVarChar or NText or Text:
                    if (v == null) { if (Type == NVarChar) w.U16(0xFFFF); else w.B(0); return; }
                    string s = v switch { double d => d.ToString("R", Inv), byte[] b => Encoding.UTF8.GetString(b), _ => v.ToString() };
                    byte[] data = (Type == Text ? Ansi : Encoding.Unicode).GetBytes(s);
                    if (Type == NVarChar) w.U16(data.Length);
                    else { w.B(16); w.Bytes(new byte[16 + 8]); w.I32(data.Length); }
                    w.Bytes(data);
                    return;
                case DateTimeN:
                    if (v is not string ds || !DateTime.TryParse(ds, Inv, DateTimeStyles.None, out var t)) break;
                    int days = (t.Date - Base1900).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.B(8); w.I32(days); w.I32((int)ticks);
                    return;
                case DecimalN:
                    if (v == null) break;
                    decimal m = Math.Round(Convert.ToDecimal(v, Inv), Scale, MidpointRounding.AwayFromZero);
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, Scale)));
                    w.B((byte)Length); w.B((byte)(m < 0 ? 0 : 1));
                    for (int k = 0; k < (Length - 1) / 4; k++) w.I32(k < 3 ? bits[k] : 0);
                    return;
                case FloatN:
                    if (v == null) break;
                    w.B(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, Inv)));
                    return;
                default: // IntN, BitN
                    if (v == null) break;
                    long l = Convert.ToInt64(v is double dd ? Math.Round(dd) : v, Inv);
                    w.B((byte)Length);
                    for (int k = 0; k < Length; k++) w.B((byte)(Type == BitN ? (l != 0 ? 1 : 0) : l >> (8 * k)));
                    return;
            }
        }
        catch (FormatException) { }
        catch (OverflowException) { }
        w.B(0); // NULL, also for a value that does not fit the column's type
    }

    // An RPC parameter value (TYPE_INFO then the value) → long, double, decimal, DateTime, string, byte[] or null
    public static object ReadParameter(byte[] b, ref int p)
    {
        byte type = b[p++];
        int U16(ref int q) { q += 2; return b[q - 2] | b[q - 1] << 8; }
        switch (type)
        {
            case IntN or BitN or FloatN or DateTimeN or DecimalN or 0x6C:
            {
                p++; // max length
                byte scale = 0;
                if (type is DecimalN or 0x6C) { p++; scale = b[p++]; }
                int n = b[p++];
                int at = p; p += n;
                if (n == 0) return null;
                return type switch
                {
                    IntN => n switch { 1 => b[at], 2 => BitConverter.ToInt16(b, at), 4 => BitConverter.ToInt32(b, at), _ => BitConverter.ToInt64(b, at) },
                    BitN => b[at] != 0 ? 1L : 0L,
                    FloatN => n == 4 ? BitConverter.ToSingle(b, at) : BitConverter.ToDouble(b, at),
                    DateTimeN => n == 4
                        ? Base1900.AddDays(BitConverter.ToUInt16(b, at)).AddMinutes(BitConverter.ToUInt16(b, at + 2))
                        : Base1900.AddDays(BitConverter.ToInt32(b, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, at + 4) / 0.3)),
                    _ => (object)new decimal(BitConverter.ToInt32(b, at + 1), n > 5 ? BitConverter.ToInt32(b, at + 5) : 0,
                        n > 9 ? BitConverter.ToInt32(b, at + 9) : 0, b[at] == 0, scale),
                };
            }
            case NVarChar or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD:
            {
                int max = U16(ref p);
                if (type is not (0xA5 or 0xAD)) p += 5; // collation
                byte[] data;
                if (max == 0xFFFF) // PLP: total length, then chunks up to a zero length
                {
                    if (BitConverter.ToUInt64(b, p) == ulong.MaxValue) { p += 8; return null; }
                    p += 8;
                    var ms = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(b, p)) != 0; p += 4 + n) ms.Write(b, p + 4, n);
                    p += 4;
                    data = ms.ToArray();
                }
                else
                {
                    int n = U16(ref p);
                    if (n == 0xFFFF) return null;
                    data = b[p..(p + n)]; p += n;
                }
                return type switch { NVarChar or 0xEF => Encoding.Unicode.GetString(data), 0xA7 or 0xAF => Ansi.GetString(data), _ => data };
            }
            case Text or NText:
            {
                p += 4 + 5; // max length, collation
                int n = BitConverter.ToInt32(b, p); p += 4;
                if (n == -1) return null;
                string s = (type == NText ? Encoding.Unicode : Ansi).GetString(b, p, n);
                p += n;
                return s;
            }
            default: throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported by the SQL Server stand-in.");
        }
    }
}
