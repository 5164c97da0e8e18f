// SQL Server stand-in: one client session on SQLite. The current database is SQLite's "main", the other
// databases of the data folder are attached under their names. Runs batches and writes TDS result tokens.
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Session : IDisposable
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly string dataDir;
    SqliteConnection conn;
    HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase), textColumns;
    Dictionary<string, object> pars;
    bool fmtOnly;
    public string Database { get; private set; }

    public Session(string dataDir) { this.dataDir = dataDir; }

    public static string DbFile(string dataDir, string name) =>
        Directory.GetFiles(dataDir, "*.db").FirstOrDefault(f =>
            Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));

    // Makes <name> the current database; false when the data folder has no such database.
    public bool Open(string name)
    {
        string file = string.IsNullOrEmpty(name) ? ":memory:" : DbFile(dataDir, name);
        if (file == null) return false;
        conn?.Dispose();
        conn = new SqliteConnection(new SqliteConnectionStringBuilder
        { DataSource = file, Mode = file == ":memory:" ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite, Pooling = false }.ToString());
        conn.Open();
        // A locked file is waited on for up to 10 seconds before the statement fails, while SQL
        // Server's default LOCK_TIMEOUT of -1 waits until the lock is freed or the client gives
        // up.
        raw.sqlite3_busy_timeout(conn.Handle, 10000);
        // With no database name the session gets an empty in-memory database called master, unlike
        // SQL Server, whose master holds the system catalog.
        Database = file == ":memory:" ? "master" : Path.GetFileNameWithoutExtension(file);
        attached.Clear();
        foreach (var other in Directory.GetFiles(dataDir, "*.db"))
        {
            string db = Path.GetFileNameWithoutExtension(other);
            if (db.Equals(Database, StringComparison.OrdinalIgnoreCase)) continue;
            Run($"ATTACH DATABASE '{Path.GetFullPath(other).Replace("'", "''")}' AS \"{db}\"");
            attached.Add(db);
        }
        // INFORMATION_SCHEMA.TABLES here lists only the current database's tables, each with
        // schema dbo and type BASE TABLE; SQL Server's view also lists views, as 'VIEW', and gives
        // each table its own schema.
        Run("CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT '" + Database + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, " +
            "name COLLATE NOCASE AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM main.sqlite_master WHERE type = 'table'");
        textColumns = null;
        fmtOnly = false;
        return true;
    }

    void Run(string sql) { using var c = conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    bool IsTextColumn(string name)
    {
        if (textColumns == null)
        {
            textColumns = new(StringComparer.OrdinalIgnoreCase);
            foreach (var db in attached.Append("main"))
            {
                using var c = conn.CreateCommand();
                c.CommandText = $"SELECT p.name, p.type FROM \"{db}\".sqlite_master m, pragma_table_info(m.name, '{db}') p WHERE m.type = 'table'";
                using var r = c.ExecuteReader();
                while (r.Read())
                    if (Column.FromDeclared(r.GetString(0), r.GetString(1)) is { IsString: true }) textColumns.Add(r.GetString(0));
            }
        }
        return textColumns.Contains(name);
    }

    // Runs a batch; writes results and a DONE (DONEINPROC in an RPC) per statement. On an error it writes the
    // ERROR token and returns its message (the caller ends the reply).
    public string Execute(string sql, Dictionary<string, object> parameters, TokenWriter w, bool inProc)
    {
        pars = parameters ?? new(StringComparer.OrdinalIgnoreCase);
        byte done = inProc ? (byte)0xFF : (byte)0xFD;
        try
        {
            foreach (var st in TSql.Split(TSql.Lex(sql)))
            {
                string first = TSql.FirstWord(st);
                var words = st.Where(t => t.Kind != 'w').Select(t => t.Text.ToUpperInvariant()).ToList();
                if (first == "SET")
                {
                    // Every SET other than FMTONLY is acknowledged and ignored, so an option such
                    // as NOCOUNT, which in SQL Server leaves the row counts out of DONE tokens,
                    // changes nothing here.
                    if (words.Count >= 3 && words[1] == "FMTONLY") fmtOnly = words[2] == "ON";
                    w.Done(done, 0x01, 0, 0);
                }
                else if (first == "USE")
                {
                    string db = st.Where(t => t.IsName).Skip(1).FirstOrDefault()?.Name;
                    string old = Database;
                    if (db == null || !Open(db))
                        return w.Error(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
                    w.EnvChange(1, Database, old);
                    w.Done(done, 0x01, 0, 0);
                }
                else
                {
                    string text = TSql.Translate(st, Database, attached.Contains, IsTextColumn);
                    if (first is "CREATE" or "ALTER" or "DROP") textColumns = null;
                    string error = RunStatement(text, first, w, done);
                    if (error != null) return error;
                }
            }
        }
        catch (Exception ex) { return w.Error(50000, ex.Message); }
        if (!w.HasDone) w.Done(done, 0x01, 0, 0);
        return null;
    }

    string RunStatement(string sql, string first, TokenWriter w, byte done)
    {
        var db = conn.Handle;
        while (!string.IsNullOrWhiteSpace(sql))
        {
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                return SqliteError(w, raw.sqlite3_errmsg(db).utf8_to_string());
            using (stmt)
            {
                sql = tail;
                if (stmt == null || stmt.IsInvalid) continue;
                for (int k = 1; k <= raw.sqlite3_bind_parameter_count(stmt); k++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, k).utf8_to_string();
                    if (name == null || !pars.TryGetValue(name, out var v))
                        return w.Error(137, $"Must declare the scalar variable \"{name}\".");
                    switch (v)
                    {
                        case null: raw.sqlite3_bind_null(stmt, k); break;
                        case long l: raw.sqlite3_bind_int64(stmt, k, l); break;
                        case double d: raw.sqlite3_bind_double(stmt, k, d); break;
                        case decimal m: raw.sqlite3_bind_text(stmt, k, m.ToString(Inv)); break;
                        case DateTime t: raw.sqlite3_bind_text(stmt, k, Column.FormatDate(t)); break;
                        case byte[] b: raw.sqlite3_bind_blob(stmt, k, b); break;
                        default: raw.sqlite3_bind_text(stmt, k, v.ToString()); break;
                    }
                }
                int n = raw.sqlite3_column_count(stmt);
                if (n > 0)
                {
                    var rows = new List<object[]>();
                    int rc = raw.SQLITE_DONE;
                    while (!fmtOnly && (rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                    {
                        var row = new object[n];
                        for (int c = 0; c < n; c++)
                            row[c] = raw.sqlite3_column_type(stmt, c) switch
                            {
                                raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, c),
                                raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, c),
                                raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, c).utf8_to_string(),
                                raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, c).ToArray(),
                                _ => null,
                            };
                        rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) return SqliteError(w, raw.sqlite3_errmsg(db).utf8_to_string());
                    var cols = new Column[n];
                    for (int c = 0; c < n; c++)
                        cols[c] = Column.For(raw.sqlite3_column_name(stmt, c).utf8_to_string(),
                            raw.sqlite3_column_decltype(stmt, c).utf8_to_string(), rows, c);
                    w.Results(cols, rows);
                    w.Done(done, 0x11, 0xC1, rows.Count);
                }
                else if (fmtOnly) w.Done(done, 0x01, 0, 0);
                else
                {
                    if (raw.sqlite3_step(stmt) != raw.SQLITE_DONE) return SqliteError(w, raw.sqlite3_errmsg(db).utf8_to_string());
                    int cmd = first switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                    w.Done(done, cmd == 0 ? 0x01 : 0x11, cmd, cmd == 0 ? 0 : raw.sqlite3_changes(db));
                }
            }
        }
        return null;
    }

    // SQLite's messages in SQL Server's words where the program may show them
    static string SqliteError(TokenWriter w, string m)
    {
        if (m.StartsWith("no such table: ")) return w.Error(208, $"Invalid object name '{m[15..]}'.");
        if (m.StartsWith("no such column: ")) return w.Error(207, $"Invalid column name '{m[16..]}'.");
        // Every UNIQUE failure is reported as a PRIMARY KEY violation, without the constraint and
        // table names that SQL Server's 2627 message carries.
        if (m.StartsWith("UNIQUE constraint failed: "))
            return w.Error(2627, $"Violation of PRIMARY KEY constraint. Cannot insert duplicate key ({m[26..]}).");
        // Any other SQLite message goes out as error 102, a number SQL Server uses for syntax
        // errors.
        return w.Error(102, m);
    }

    public void Dispose() => conn?.Dispose();
}
