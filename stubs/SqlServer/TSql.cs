// SQL Server stand-in: splits the T-SQL that the COO program (and SqlClient) sends into statements and turns
// each into SQLite SQL: string '+' to '||', dbo. and three-part names, N'..', TOP n, a few function names.
using System.Text;

namespace SqlServerStandIn;

// Kind: w whitespace/comment, s string literal, i identifier, q quoted identifier, n number, p @parameter, o other
record Tok(char Kind, string Text)
{
    public string Name => Kind == 'q' ? Text[1..^1].Replace("\"\"", "\"") : Text;
    public bool Is(string s) => (Kind == 'i' || Kind == 'o') && Text.Equals(s, StringComparison.OrdinalIgnoreCase);
    public bool IsName => Kind == 'i' || Kind == 'q';
}

static class TSql
{
    static readonly HashSet<string> StringFunctions = new(StringComparer.OrdinalIgnoreCase)
        { "LTRIM", "RTRIM", "TRIM", "UPPER", "LOWER", "SUBSTRING", "LEFT", "RIGHT", "REPLACE", "CHAR", "NCHAR", "STR" };
    /// <summary>
    /// LEN becomes SQLite's length, which counts trailing spaces; SQL Server's LEN leaves them out.
    /// </summary>
    static readonly Dictionary<string, string> Functions = new(StringComparer.OrdinalIgnoreCase)
        { ["ISNULL"] = "IFNULL", ["LEN"] = "LENGTH", ["SUBSTRING"] = "SUBSTR" };
    static readonly HashSet<string> CharTypes = new(StringComparer.OrdinalIgnoreCase)
        { "char", "nchar", "varchar", "nvarchar", "text", "ntext", "sysname" };

    public static List<Tok> Lex(string sql)
    {
        var toks = new List<Tok>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            int s = i;
            if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(sql[i])) i++; toks.Add(new('w', sql[s..i])); }
            else if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; toks.Add(new('w', " ")); }
            else if (c == '/' && i + 1 < n && sql[i + 1] == '*')
            {
                int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2; toks.Add(new('w', " "));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') s = ++i;
                i++;
                while (i < n && !(sql[i] == '\'' && (i + 1 >= n || sql[i + 1] != '\''))) i += sql[i] == '\'' ? 2 : 1;
                i = Math.Min(i + 1, n);
                toks.Add(new('s', sql[s..i]));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                for (i++; i < n; i++)
                {
                    if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i++; } else { i++; break; } }
                    else sb.Append(sql[i]);
                }
                toks.Add(new('q', "\"" + sb.ToString().Replace("\"", "\"\"") + "\""));
            }
            else if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || "_@#$".Contains(sql[i]))) i++;
                toks.Add(new(c == '@' ? 'p' : 'i', sql[s..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                toks.Add(new('n', sql[s..i]));
            }
            else
            {
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                i += two is "<>" or "<=" or ">=" or "!=" or "||" ? 2 : 1;
                toks.Add(new('o', sql[s..i]));
            }
        }
        return toks;
    }

    // Statements end at ';' and before a SET that does not belong to an UPDATE
    // (SqlClient sends e.g. "SELECT ... SET FMTONLY OFF;").
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var list = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        bool update = false, setSeen = false;
        void End() { if (cur.Any(t => t.Kind != 'w')) list.Add(cur); cur = new(); update = setSeen = false; }
        foreach (var t in toks)
        {
            if (t.Is("(")) depth++;
            else if (t.Is(")")) depth--;
            if (depth == 0 && t.Is(";")) { End(); continue; }
            if (depth == 0 && t.Is("SET"))
            {
                if (update && !setSeen) setSeen = true;
                else End();
            }
            if (t.Kind != 'w' && !cur.Any(x => x.Kind != 'w')) update = t.Is("UPDATE");
            cur.Add(t);
        }
        End();
        return list;
    }

    public static string FirstWord(List<Tok> st) => st.FirstOrDefault(t => t.Kind != 'w')?.Text.ToUpperInvariant() ?? "";

    // currentDb: the database that is "main" in SQLite; isDb: names of the attached databases;
    // isTextColumn: a column name declared with a character type somewhere.
    public static string Translate(List<Tok> st, string currentDb, Func<string, bool> isDb, Func<string, bool> isTextColumn)
    {
        var t = st;
        int Next(int k) { do k++; while (k < t.Count && t[k].Kind == 'w'); return k; }
        int Prev(int k) { do k--; while (k >= 0 && t[k].Kind == 'w'); return k; }
        Tok At(int k) => k >= 0 && k < t.Count ? t[k] : new Tok('w', "");

        bool createTable = FirstWord(st) == "CREATE" && At(Next(Next(-1))).Is("TABLE");
        var sb = new StringBuilder();
        string limit = null;
        for (int k = 0; k < t.Count; k++)
        {
            var tok = t[k];
            int nx = Next(k), nx2 = Next(nx), nx3 = Next(nx2);
            if (tok.IsName && At(nx).Is(".") && (At(nx2).Is("dbo") && At(nx3).Is(".") || At(nx2).Is(".")) && !At(Prev(k)).Is("."))
            {
                // <db>.dbo.<table> and <db>..<table>: the database is "main" or an attached schema
                string db = tok.Name;
                sb.Append(db.Equals(currentDb, StringComparison.OrdinalIgnoreCase) ? "main" : isDb(db) ? "\"" + db + "\"" : tok.Text).Append('.');
                k = At(nx2).Is(".") ? nx2 : nx3;
                continue;
            }
            // Only the schema dbo is dropped; any other SQL Server schema stays in the text, where
            // SQLite reads it as a database name.
            if (tok.IsName && tok.Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(nx).Is(".") && !At(Prev(k)).Is("."))
            { k = nx; continue; }
            if (tok.Is("INFORMATION_SCHEMA") && At(nx).Is(".") && At(nx2).IsName)
            { sb.Append("INFORMATION_SCHEMA_" + At(nx2).Name.ToUpperInvariant()); k = nx2; continue; }
            if (tok.Is("+") && (Stringy(t, Prev(k), true, isTextColumn) || Stringy(t, nx, false, isTextColumn)))
            { sb.Append("||"); continue; }
            if (tok.Kind == 'i' && At(nx).Is("("))
            {
                if (tok.Is("GETDATE") && At(nx2).Is(")")) { sb.Append("strftime('%Y-%m-%d %H:%M:%f','now','localtime')"); k = nx2; continue; }
                if (Functions.TryGetValue(tok.Text, out var f)) { sb.Append(f); continue; }
            }
            // Only a bare number after TOP is taken; TOP (n), TOP @p and PERCENT, which SQL Server
            // accepts, stay in the text, and the LIMIT goes at the end of the whole statement,
            // while SQL Server's TOP limits the SELECT it belongs to.
            if (tok.Is("TOP") && At(nx).Kind == 'n') { limit = At(nx).Text; k = nx; continue; }
            if (tok.Is("TRAN")) { sb.Append("TRANSACTION"); continue; }
            if (createTable && (tok.Is("CLUSTERED") || tok.Is("NONCLUSTERED"))) continue;
            sb.Append(tok.Text);
            if (createTable && tok.Kind == 'i' && CharTypes.Contains(tok.Text) && At(Prev(k)).IsName)
            {
                if (At(nx).Is("(")) { while (k < t.Count && !t[k].Is(")")) sb.Append(t[++k].Text); }
                // NOCASE folds only ASCII letters, so these columns still tell other letters apart
                // by case, unlike SQL Server's case-insensitive default collation.
                sb.Append(" COLLATE NOCASE");
            }
        }
        if (limit != null) sb.Append(" LIMIT ").Append(limit);
        return sb.ToString();
    }

    // Is the operand that ends (before: true) or starts at t[k] a character value?
    static bool Stringy(List<Tok> t, int k, bool before, Func<string, bool> isTextColumn)
    {
        if (k < 0 || k >= t.Count) return false;
        var tok = t[k];
        if (tok.Kind == 's') return true;
        if (before && tok.Is(")"))
        {
            int depth = 0;
            for (int j = k; j >= 0; j--)
            {
                if (t[j].Is(")")) depth++;
                else if (t[j].Is("(") && --depth == 0)
                {
                    int f = j - 1;
                    while (f >= 0 && t[f].Kind == 'w') f--;
                    return f >= 0 && t[f].Kind == 'i' && StringFunctions.Contains(t[f].Text);
                }
            }
            return false;
        }
        if (!tok.IsName) return false;
        if (!before)
        {
            int j = k + 1;
            while (j < t.Count && t[j].Kind == 'w') j++;
            if (j < t.Count && t[j].Is("(")) return StringFunctions.Contains(tok.Text);
            // a.b.c: the column is the last part
            while (j + 1 < t.Count && t[j].Is(".") && t[j + 1].IsName) { tok = t[j + 1]; j += 2; }
        }
        return isTextColumn(tok.Name);
    }
}
