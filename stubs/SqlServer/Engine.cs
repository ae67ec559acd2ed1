// Stand-in for SQL Server, used because SQL Server can't be had on this machine.
// This half runs T-SQL on SQLite: it splits batches into statements, translates the few
// T-SQL forms SQLite won't take, binds parameters by name and writes results as TDS tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer;

// Column kinds as sent to the client.
enum Kind { I4, I8, F8, Date, Bit, Str }

class Engine
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;

    readonly string dataDir;
    readonly string[] scripts;
    readonly Dictionary<string, SqliteConnection> dbs = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string dataDir, string[] scripts)
    {
        this.dataDir = dataDir;
        this.scripts = scripts;
        Directory.CreateDirectory(dataDir);
    }

    // The SQLite file of a database, created from its script the first time. Callers lock it.
    public SqliteConnection Open(string name)
    {
        if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
            throw new Exception("invalid database name");
        lock (dbs)
        {
            if (dbs.TryGetValue(name, out var db)) return db;
            string path = Path.Combine(dataDir, name.ToLowerInvariant() + ".db");
            if (!File.Exists(path)) Create(name, path);
            return dbs[name] = Connect(path);
        }
    }

    static SqliteConnection Connect(string path)
    {
        var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        conn.Open();
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)";
        cmd.ExecuteNonQuery();
        return conn;
    }

    // Builds the database in a temporary file from the script named like it, then moves it in place.
    void Create(string name, string path)
    {
        string script = scripts.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
            ?? throw new Exception("no script creates it");
        string tmp = path + ".tmp";
        File.Delete(tmp);
        using (var db = Connect(tmp))
            foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                string err = Run(db, batch, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), new Tds(), false);
                if (err != null) throw new Exception(Path.GetFileName(script) + ": " + err);
            }
        File.Move(tmp, path);
    }

    // Runs a batch (or a procedure body), writing its results to w. Returns the error message or null.
    // vars holds the parameters (case-insensitive names); SET @x = ... assigns to it.
    public string Run(SqliteConnection db, string sql, Dictionary<string, object> vars, Tds w, bool inProc)
    {
        int done = inProc ? 0xFF : 0xFD;
        var proc = Regex.Match(StripLead(sql), @"^CREATE\s+PROC(?:EDURE)?\s+([\w\.\[\]]+)(.*?)\bAS\b(.*)$", IC);
        var stmts = proc.Success ? new List<string>() : Split(sql);
        try
        {
            // The parameter list between the name and AS is dropped, so declared defaults never
            // apply. A parameter the caller omits fails as an undeclared variable where the body
            // uses it, whereas SQL Server would use its default or report the missing parameter.
            if (proc.Success) StoreProc(db, proc.Groups[1].Value, proc.Groups[3].Value);
            for (int i = 0; i < stmts.Count; i++)
                Exec(db, stmts[i], vars, w, done, inProc || i < stmts.Count - 1 ? 1 : 0);
            if (stmts.Count == 0) w.Done(done, inProc ? 1 : 0, 0, 0);
            return null;
        }
        catch (Exception e)
        {
            w.Error(e.Message);
            w.Done(done, 2 | (inProc ? 1 : 0), 0, 0);
            return e.Message;
        }
    }

    // Runs a stored procedure by name with the given parameters.
    public string RunProc(SqliteConnection db, string name, Dictionary<string, object> vars, Tds w)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = "SELECT body FROM __procs WHERE name = $n";
        cmd.Parameters.AddWithValue("$n", ProcName(name));
        if (cmd.ExecuteScalar() is string body) return Run(db, body, vars, w, true);
        string msg = $"Could not find stored procedure '{name}'.";
        w.Error(msg);
        w.Done(0xFF, 3, 0, 0);
        return msg;
    }

    static string ProcName(string name) => name.Replace("[", "").Replace("]", "").Split('.').Last();

    static void StoreProc(SqliteConnection db, string name, string body)
    {
        var be = Regex.Match(body, @"^\s*BEGIN\b(.*)\bEND\s*;?\s*$", IC);   // drop an enclosing BEGIN ... END
        using var cmd = db.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO __procs (name, body) VALUES ($n, $b)";
        cmd.Parameters.AddWithValue("$n", ProcName(name));
        cmd.Parameters.AddWithValue("$b", be.Success ? be.Groups[1].Value : body);
        cmd.ExecuteNonQuery();
    }

    // Removes leading blanks and comments.
    static string StripLead(string s) => Regex.Replace(s, @"^(\s+|--[^\n]*|/\*.*?\*/)*", "", RegexOptions.Singleline);

    // Splits T-SQL into statements: at ';' and before a keyword that starts a new statement
    // (T-SQL needs no semicolons), outside strings, brackets, comments and parentheses.
    static List<string> Split(string sql)
    {
        var list = new List<string>();
        int start = 0, depth = 0;
        string first = null, prev = null;
        void Add(int end)
        {
            string s = StripLead(sql.Substring(start, end - start)).Trim();
            if (s.Length > 0) list.Add(s);
            start = end; first = prev = null;
        }
        for (int i = 0; i < sql.Length;)
        {
            char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
            // Skip strings, [names] and comments: close is the index of their last character.
            int close = c == '\'' || c == '"' ? sql.IndexOf(c, i + 1)
                : c == '[' ? sql.IndexOf(']', i + 1)
                : c == '-' && next == '-' ? sql.IndexOf('\n', i)
                : c == '/' && next == '*' ? (sql.IndexOf("*/", i + 2) is int k && k >= 0 ? k + 1 : -1) : -2;
            if (close != -2) { i = close < 0 ? sql.Length : close + 1; continue; }
            if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == ';' && depth == 0) { Add(i); start = i + 1; }
            else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
            {
                int j = i;
                while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || "_@#$".IndexOf(sql[j]) >= 0)) j++;
                string word = sql.Substring(i, j - i).ToUpperInvariant();
                if (depth == 0 && first != null && StartsStatement(word, first, prev, NextChar(sql, j)))
                    Add(i);
                first ??= word;
                prev = word;
                i = j;
                continue;
            }
            i++;
        }
        Add(sql.Length);
        return list;
    }

    static char NextChar(string s, int i)
    {
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        return i < s.Length ? s[i] : '\0';
    }

    static bool StartsStatement(string word, string first, string prev, char next) => word switch
    {
        "INSERT" or "UPDATE" or "DELETE" => prev != "ON",
        "CREATE" => true,
        "SET" => next == '@',                                           // SET @x = ..., not UPDATE ... SET col
        "SELECT" => first is "SELECT" or "UPDATE" or "DELETE" or "SET",
        _ => false
    };

    // T-SQL forms SQLite won't take.
    static string Translate(string s)
    {
        s = Regex.Replace(s, @"^DELETE(?>\s+)(?!FROM\b)", "DELETE FROM ", IC);
        // Seed and increment are discarded: IDENTITY(100,10) still numbers rows 1, 2, 3, unlike
        // SQL Server, which would give 100, 110, 120.
        s = Regex.Replace(s, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", IC);
        // Anywhere else IDENTITY is simply removed, so such a column gets no generated values at
        // all, unlike in SQL Server.
        s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "", IC);
        s = Regex.Replace(s, @"\bWITH\s*\(\s*UPDLOCK\s*\)", "", IC);      // a session's transaction already holds the database
        // last_insert_rowid() gives 0 when the connection has inserted nothing, where
        // SCOPE_IDENTITY() gives NULL. Its value also belongs to the connection that every session
        // on this database shares, so a later batch can see another session's insert.
        return Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", IC);
    }

    // Runs one statement; more is the DONE_MORE bit for its DONE token.
    static void Exec(SqliteConnection db, string s, Dictionary<string, object> vars, Tds w, int done, int more)
    {
        var set = Regex.Match(s, @"^SET\s+(@[\w@#$]+)\s*=\s*(.*)$", IC);
        if (set.Success) vars[set.Groups[1].Value] = Scalar(db, "SELECT " + Translate(set.Groups[2].Value), vars);
        if (Regex.IsMatch(s, @"^SET\b", IC)) { w.Done(done, more, 0, 0); return; }     // SET options are ignored
        string verb = Regex.Match(s, @"^\w+").Value.ToUpperInvariant();
        int cmd = verb switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        string sql = Translate(s);
        while (sql.Trim().Length > 0)
        {
            Check(db, raw.sqlite3_prepare_v2(db.Handle, sql, out var st, out sql));
            if (st == null) break;      // only comments left
            using (st)
            {
                Bind(st, vars);
                int rc = raw.sqlite3_step(st), n = raw.sqlite3_column_count(st);
                if (n == 0)
                {
                    Check(db, rc);
                    bool dml = cmd is 0xC3 or 0xC4 or 0xC5;
                    w.Done(done, more | (dml ? 0x10 : 0), cmd, dml ? raw.sqlite3_changes(db.Handle) : 0);
                    continue;
                }
                // Column kinds come from the declared type, or from the first value for expressions.
                var kinds = new Kind[n];
                var names = new string[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = raw.sqlite3_column_name(st, i).utf8_to_string();
                    string decl = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                    // An expression column takes its kind from the first row's value, so COUNT(*)
                    // arrives as bigint where SQL Server sends int. When there are no rows, every
                    // such column is sent as nvarchar.
                    kinds[i] = decl != null ? KindOf(decl)
                        : rc != raw.SQLITE_ROW ? Kind.Str
                        : raw.sqlite3_column_type(st, i) switch { raw.SQLITE_INTEGER => Kind.I8, raw.SQLITE_FLOAT => Kind.F8, _ => Kind.Str };
                }
                w.ColMetadata(names, kinds);
                long rows = 0;
                for (; rc == raw.SQLITE_ROW; rc = raw.sqlite3_step(st), rows++)
                {
                    w.B(0xD1);
                    for (int i = 0; i < n; i++) w.Value(kinds[i], Read(st, i, kinds[i]));
                }
                Check(db, rc);
                w.Done(done, more | 0x10, 0xC1, rows);
            }
        }
    }

    static object Scalar(SqliteConnection db, string sql, Dictionary<string, object> vars)
    {
        Check(db, raw.sqlite3_prepare_v2(db.Handle, sql, out var st, out _));
        using (st)
        {
            Bind(st, vars);
            int rc = raw.sqlite3_step(st);
            Check(db, rc);
            return rc != raw.SQLITE_ROW ? null : raw.sqlite3_column_type(st, 0) switch
            {
                raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, 0),
                raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, 0),
                raw.SQLITE_NULL => null,
                _ => raw.sqlite3_column_text(st, 0).utf8_to_string()
            };
        }
    }

    static void Check(SqliteConnection db, int rc)
    {
        if (rc != raw.SQLITE_OK && rc != raw.SQLITE_ROW && rc != raw.SQLITE_DONE)
            throw new Exception(raw.sqlite3_errmsg(db.Handle).utf8_to_string());
    }

    // Binds every @name of the statement from vars, ignoring case as T-SQL does.
    static void Bind(sqlite3_stmt st, Dictionary<string, object> vars)
    {
        for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
        {
            string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
            if (name == null || !vars.TryGetValue(name, out object v))
                throw new Exception($"Must declare the scalar variable \"{name}\".");
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case DateTime t: raw.sqlite3_bind_text(st, i, t.ToString(DateFormat, Inv)); break;
                default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, Inv)); break;
            }
        }
    }

    static Kind KindOf(string decl)
    {
        string t = decl.Split('(')[0].Trim().ToLowerInvariant();
        // Exact numerics, money included, go to the client as 8-byte floats, so it reads double
        // rather than decimal values, unlike SQL Server.
        return t switch
        {
            "int" or "integer" or "smallint" or "tinyint" => Kind.I4,
            "bigint" => Kind.I8,
            "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real" or "double" => Kind.F8,
            "datetime" or "date" or "smalldatetime" or "datetime2" => Kind.Date,
            "bit" => Kind.Bit,
            _ => Kind.Str
        };
    }

    // Reads a value as the column's kind; a value that doesn't fit the kind reads as NULL.
    static object Read(sqlite3_stmt st, int i, Kind k)
    {
        int t = raw.sqlite3_column_type(st, i);
        if (t == raw.SQLITE_NULL) return null;
        string s = t == raw.SQLITE_TEXT ? raw.sqlite3_column_text(st, i).utf8_to_string() : null;
        double d = t == raw.SQLITE_INTEGER ? raw.sqlite3_column_int64(st, i)
            : t == raw.SQLITE_FLOAT ? raw.sqlite3_column_double(st, i)
            : double.TryParse(s, NumberStyles.Float, Inv, out double p) ? p : double.NaN;
        switch (k)
        {
            case Kind.I4: case Kind.I8:
                long l = t == raw.SQLITE_INTEGER ? raw.sqlite3_column_int64(st, i) : (long)d;
                if (double.IsNaN(d) || k == Kind.I4 && (l < int.MinValue || l > int.MaxValue)) return null;
                return l;
            case Kind.F8:
                return double.IsNaN(d) ? null : d;
            case Kind.Bit:
                if (bool.TryParse(s, out bool b)) return b;
                return double.IsNaN(d) ? null : d != 0;
            case Kind.Date:
                return s != null && TryDate(s, out DateTime dt) ? dt : null;
            default:
                return t switch
                {
                    raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i).ToString(Inv),
                    raw.SQLITE_FLOAT => d.ToString("R", Inv),
                    raw.SQLITE_TEXT => s,
                    _ => "0x" + Convert.ToHexString(raw.sqlite3_column_blob(st, i).ToArray())
                };
        }
    }

    // Stored format first, then text written with DateTime.ToString() (current or invariant culture).
    static bool TryDate(string s, out DateTime d) =>
        (DateTime.TryParseExact(s, DateFormat, Inv, DateTimeStyles.None, out d)
         || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
         || DateTime.TryParse(s, Inv, DateTimeStyles.None, out d)) && d.Year >= 1753;
}
