// Stands in for SQL Server (a stand-in, not the real server): rewrites the T-SQL that reaches it into PostgreSQL.
// Only the forms that actually arrive are handled; grow the tables below (Funcs, MapType, Ignored) from the
// statement log (see Program.cs: every statement is logged with its rewrite).
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

enum K { Ws, Str, QId, Word, Num, Var, Sym, LP, RP, Comma, Dot }
readonly record struct Tok(K K, string T, bool N = false)
{
    public string U => T.ToUpperInvariant();
}

static class TSql
{
    // Statements that mean nothing to PostgreSQL here: answered with DONE and not run.
    static readonly Regex Ignored = new(@"^\s*(SET\s+(NOCOUNT|ANSI_\w+|ARITHABORT|QUOTED_IDENTIFIER|CONCAT_NULL_YIELDS_NULL|NUMERIC_ROUNDABORT|XACT_ABORT|TEXTSIZE|LANGUAGE|DATEFORMAT|DATEFIRST|LOCK_TIMEOUT|DEADLOCK_PRIORITY|TRANSACTION\s+ISOLATION|IMPLICIT_TRANSACTIONS|CURSOR_CLOSE_ON_COMMIT)\b|USE\s)",
        RegexOptions.IgnoreCase);
    /// <summary>
    /// The matched statements have no effect at all: USE does not switch database, SET NOCOUNT does
    /// not suppress counts, and SET DATEFIRST or TRANSACTION ISOLATION leave everything unchanged,
    /// unlike SQL Server.
    /// </summary>
    public static bool IsIgnored(string stmt) => Ignored.IsMatch(stmt);

    // T-SQL type names (as in CONVERT/CAST) to PostgreSQL's.
    public static string MapType(string t)
    {
        // The mapping changes ranges and meaning: tinyint allows negatives as smallint, and
        // timestamp/rowversion become plain bytea with no automatic value. Names that do not match
        // are returned unchanged.
        var s = Regex.Replace(t, @"\s+", "").ToLowerInvariant().Trim('[', ']', '"');
        var m = Regex.Match(s, @"^(\w+)(?:\((\w+)(?:,(\d+))?\))?$");
        if (!m.Success) return t;
        string n = m.Groups[1].Value, a = m.Groups[2].Value, b = m.Groups[3].Value;
        return n switch
        {
            "nvarchar" or "varchar" or "sysname" => a is "" or "max" ? "text" : $"varchar({a})",
            "nchar" or "char" => a == "" ? "char(1)" : $"char({a})",
            "ntext" or "text" or "xml" => "text",
            "int" or "integer" => "integer", "bigint" => "bigint", "smallint" or "tinyint" => "smallint",
            "bit" => "boolean",
            "datetime" or "datetime2" or "smalldatetime" => "timestamp", "date" => "date", "time" => "time",
            "datetimeoffset" => "timestamptz",
            "decimal" or "numeric" => a == "" ? "numeric" : b == "" ? $"numeric({a})" : $"numeric({a},{b})",
            "money" or "smallmoney" => "numeric(19,4)",
            "float" => "double precision", "real" => "real",
            "uniqueidentifier" => "uuid",
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => "bytea",
            _ => t
        };
    }

    static string Part(string p) => p.Trim().Trim('\'').ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "doy", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "weekday" => "dow", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", var x => x
    };

    /// <summary>
    /// Hours and minutes are floored elapsed time, whereas SQL Server counts boundaries crossed, so
    /// 10:59 to 11:01 gives 1 hour in SQL Server and 0 here. Week, quarter and any other unlisted
    /// part fall to the last case and give seconds.
    /// </summary>
    static string DateDiff(string p, string a, string b) => Part(p) switch
    {
        "year" => $"CAST(date_part('year', {b}) - date_part('year', {a}) AS integer)",
        "month" => $"CAST((date_part('year', {b}) - date_part('year', {a})) * 12 + date_part('month', {b}) - date_part('month', {a}) AS integer)",
        "day" => $"(CAST({b} AS date) - CAST({a} AS date))",
        "hour" => $"CAST(floor(extract(epoch from (CAST({b} AS timestamp) - CAST({a} AS timestamp))) / 3600) AS integer)",
        "minute" => $"CAST(floor(extract(epoch from (CAST({b} AS timestamp) - CAST({a} AS timestamp))) / 60) AS integer)",
        _ => $"CAST(floor(extract(epoch from (CAST({b} AS timestamp) - CAST({a} AS timestamp)))) AS integer)",
    };

    // T-SQL functions: name → rewrite of the (already rewritten) arguments. CONVERT and CAST are handled in Emit.
    static readonly Dictionary<string, Func<string[], string>> Funcs = new()
    {
        ["COUNT"] = a => $"CAST(count({a[0]}) AS integer)",
        ["COUNT_BIG"] = a => $"count({a[0]})",
        ["SUM"] = a => $"pg_temp.tsum({a[0]})",   // session aggregates made at login (Program.cs)
        ["GETDATE"] = _ => "LOCALTIMESTAMP", ["SYSDATETIME"] = _ => "LOCALTIMESTAMP", ["CURRENT_TIMESTAMP"] = _ => "LOCALTIMESTAMP",
        ["GETUTCDATE"] = _ => "(now() AT TIME ZONE 'utc')", ["SYSUTCDATETIME"] = _ => "(now() AT TIME ZONE 'utc')",
        ["DATEADD"] = a => Part(a[0]) == "doy" || Part(a[0]) == "dow"
            ? $"({a[2]} + ({a[1]}) * interval '1 day')" : $"({a[2]} + ({a[1]}) * interval '1 {Part(a[0])}')",
        ["DATEPART"] = a => Part(a[0]) == "dow" ? $"CAST(extract(dow from {a[1]}) + 1 AS integer)" : $"CAST(date_part('{Part(a[0])}', {a[1]}) AS integer)",
        ["DATEDIFF"] = a => DateDiff(a[0], a[1], a[2]),
        ["YEAR"] = a => $"CAST(date_part('year', {a[0]}) AS integer)",
        ["MONTH"] = a => $"CAST(date_part('month', {a[0]}) AS integer)",
        ["DAY"] = a => $"CAST(date_part('day', {a[0]}) AS integer)",
        ["LEN"] = a => $"length(rtrim({a[0]}))",
        ["DATALENGTH"] = a => $"octet_length({a[0]})",
        ["CHARINDEX"] = a => a.Length == 2 ? $"strpos({a[1]}, {a[0]})"
            : $"(CASE WHEN strpos(substr({a[1]}, {a[2]}), {a[0]}) = 0 THEN 0 ELSE strpos(substr({a[1]}, {a[2]}), {a[0]}) + ({a[2]}) - 1 END)",
        ["ISNULL"] = a => $"coalesce({a[0]}, {a[1]})",
        ["COALESCE"] = a => a.Length == 2 && a[1].StartsWith("$") ? $"pg_catalog.tsql_coalesce({a[0]}, {a[1]})" : $"coalesce({string.Join(", ", a)})",
        ["SCOPE_IDENTITY"] = _ => "lastval()",
        ["IDENT_CURRENT"] = _ => "lastval()",
        ["NEWID"] = _ => "gen_random_uuid()",
        ["SPACE"] = a => $"repeat(' ', {a[0]})",
        ["REPLICATE"] = a => $"repeat({a[0]}, {a[1]})",
        ["SUBSTRING"] = a => $"substr({a[0]}, {a[1]}, {a[2]})",
        ["STUFF"] = a => $"overlay({a[0]} placing {a[3]} from {a[1]} for {a[2]})",
        ["SQUARE"] = a => $"power({a[0]}, 2)",
        ["ROUND"] = a => a.Length == 2 ? $"round(CAST({a[0]} AS numeric), {a[1]})" : $"trunc(CAST({a[0]} AS numeric), {a[1]})",
    };

    // CONVERT(char type, date, style): the date styles that may appear.
    static readonly Dictionary<string, string> DateStyles = new()
    {
        ["101"] = "MM/DD/YYYY", ["103"] = "DD/MM/YYYY", ["104"] = "DD.MM.YYYY", ["105"] = "DD-MM-YYYY", ["106"] = "DD Mon YYYY",
        ["107"] = "Mon DD, YYYY", ["108"] = "HH24:MI:SS", ["110"] = "MM-DD-YYYY", ["111"] = "YYYY/MM/DD", ["112"] = "YYYYMMDD",
        ["120"] = "YYYY-MM-DD HH24:MI:SS", ["121"] = "YYYY-MM-DD HH24:MI:SS.MS", ["126"] = "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
    };

    static readonly HashSet<string> NotAlias = new(StringComparer.OrdinalIgnoreCase)
    { "WHERE", "ORDER", "GROUP", "HAVING", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "JOIN", "ON", "UNION", "EXCEPT", "INTERSECT" };

    // ---------------- tokens ----------------
    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>(); int i = 0;
        while (i < s.Length)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; r.Add(new(K.Ws, " ")); }
            else if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; r.Add(new(K.Ws, " ")); }
            else if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; r.Add(new(K.Ws, " ")); }
            else if (c == '\'' || (c is 'N' or 'n') && At(s, i + 1) == '\'')
            {
                bool n = c != '\''; i += n ? 2 : 1; var sb = new StringBuilder();
                while (i < s.Length) { if (s[i] == '\'') { if (At(s, i + 1) == '\'') { sb.Append("''"); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new(K.Str, sb.ToString(), n));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; i++; var sb = new StringBuilder();
                while (i < s.Length) { if (s[i] == close) { if (At(s, i + 1) == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new(K.QId, sb.ToString()));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '$' or '#')) i++; r.Add(new(K.Word, s[st..i])); }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(s, i + 1)))
            { while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' || (s[i] is 'e' or 'E') && char.IsDigit(At(s, i + 1)))) i++; r.Add(new(K.Num, s[st..i])); }
            else if (c == '@')
            { i++; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++; r.Add(new(K.Var, s[st..i])); }
            else if (c == '(') { i++; r.Add(new(K.LP, "(")); }
            else if (c == ')') { i++; r.Add(new(K.RP, ")")); }
            else if (c == ',') { i++; r.Add(new(K.Comma, ",")); }
            else if (c == '.') { i++; r.Add(new(K.Dot, ".")); }
            else
            {
                var two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" or "::") { i += 2; r.Add(new(K.Sym, two == "!<" ? ">=" : two == "!>" ? "<=" : two)); }
                else { i++; if (c != ';') r.Add(new(K.Sym, c.ToString())); else r.Add(new(K.Sym, ";")); }
            }
        }
        return r;
    }
    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "DECLARE", "SET", "WITH", "MERGE", "TRUNCATE", "IF", "BEGIN", "COMMIT", "ROLLBACK" };

    /// <summary>Splits a batch into statements: at ';' or where a new statement keyword starts at the top level.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0; string head = null; bool complete = false; Tok prev = default;
        foreach (var t in toks)
        {
            if (t.K == K.LP) depth++; else if (t.K == K.RP) depth--;
            if (depth == 0 && t.K == K.Sym && t.T == ";") { Flush(); continue; }
            if (depth == 0 && t.K == K.Word)
            {
                var u = t.U;
                if (head != null && StmtStart.Contains(u) && complete && !(u == "SELECT" && prev.K == K.Word && prev.U is "UNION" or "ALL" or "EXCEPT" or "INTERSECT")
                    && !(u == "SET" && head == "UPDATE")) Flush();
                if (head == null) { head = u; complete = u != "INSERT" && u != "WITH" && u != "DECLARE"; }
                else if (head == "INSERT" && u is "VALUES" or "SELECT" or "OUTPUT") complete = u != "OUTPUT";
                else if (head is "WITH" && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE") { head = u; complete = u != "INSERT"; }
            }
            if (t.K != K.Ws) prev = t;
            if (head != null || t.K != K.Ws) { cur.Add(t); if (head == null && t.K != K.Ws) head = "?"; }
        }
        Flush();
        return res;

        void Flush()
        {
            while (cur.Count > 0 && cur[^1].K == K.Ws) cur.RemoveAt(cur.Count - 1);
            if (cur.Count > 0) res.Add(cur);
            cur = new(); head = null; complete = false; prev = default;
        }
    }

    public static string Text(List<Tok> toks, int a = 0, int b = -1)
    {
        var sb = new StringBuilder();
        for (int i = a; i < (b < 0 ? toks.Count : b); i++)
            sb.Append(toks[i].K switch { K.Str => (toks[i].N ? "N'" : "'") + toks[i].T + "'", K.QId => "[" + toks[i].T + "]", _ => toks[i].T });
        return sb.ToString();
    }

    // ---------------- rewriting ----------------
    /// <summary>Rewrites one T-SQL statement. var maps @name (or @@name) to PostgreSQL text ($n, a literal…);
    /// isStringVar tells whether a parameter is of a character type (for + → ||).</summary>
    public static string Rewrite(List<Tok> t, Func<string, string> var, Func<string, bool> isStringVar) =>
        new Rewriter(t, var, isStringVar).Emit(0, t.Count).Trim();

    sealed class Rewriter(List<Tok> t, Func<string, string> var, Func<string, bool> isStringVar)
    {
        readonly HashSet<int> concat = FindConcat(t, isStringVar);

        int Next(int i, int b) { while (i < b && t[i].K == K.Ws) i++; return i; }
        int Match(int i) { int d = 0; for (; i < t.Count; i++) { if (t[i].K == K.LP) d++; else if (t[i].K == K.RP && --d == 0) return i; } return t.Count - 1; }
        List<(int a, int b)> Args(int a, int b)
        {
            var r = new List<(int, int)>(); int d = 0, s = a;
            for (int i = a; i < b; i++)
            {
                if (t[i].K == K.LP) d++; else if (t[i].K == K.RP) d--;
                else if (t[i].K == K.Comma && d == 0) { r.Add((s, i)); s = i + 1; }
            }
            if (b > a) r.Add((s, b));
            return r;
        }

        public string Emit(int a, int b)
        {
            var sb = new StringBuilder(); string limit = null;
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                switch (k.K)
                {
                    case K.Ws: sb.Append(' '); break;
                    case K.LP: { int e = Match(i); sb.Append('(').Append(Emit(i + 1, e)).Append(')'); i = e; break; }
                    case K.QId: sb.Append('"').Append(k.T.ToLowerInvariant().Replace("\"", "\"\"")).Append('"'); break;
                    case K.Str: sb.Append('\'').Append(k.T).Append('\''); break;
                    case K.Var: sb.Append(var(k.T)); break;
                    // Only '+' chains that FindConcat proves to be strings become ||. SQL Server
                    // concatenates any character operands, so two text columns joined by '+' stay
                    // '+' here.
                    case K.Sym: sb.Append(k.T == "+" && concat.Contains(i) ? "||" : k.T); break;
                    case K.Word:
                    {
                        string u = k.U; int nx = Next(i + 1, b);
                        if (u == "TOP")
                        {
                            if (nx < b && t[nx].K == K.LP) { int e = Match(nx); limit = Emit(nx + 1, e); i = e; }
                            else { limit = t[nx].T; i = nx; }
                            break;
                        }
                        if (u is "OUTER" or "CROSS" && nx < b && t[nx].U == "APPLY")
                        {
                            sb.Append(u == "OUTER" ? "LEFT JOIN LATERAL " : "CROSS JOIN LATERAL ");
                            int g = Next(nx + 1, b), e = Match(g);
                            sb.Append('(').Append(Emit(g + 1, e)).Append(')'); i = e;
                            int j = Next(i + 1, b);
                            if (j < b && t[j].U == "AS") { sb.Append(" AS"); j = Next(j + 1, b); }
                            if (j < b && (t[j].K == K.QId || t[j].K == K.Word && !NotAlias.Contains(t[j].T))) { sb.Append(' ').Append(Emit(j, j + 1)); i = j; }
                            if (u == "OUTER") sb.Append(" ON true");
                            break;
                        }
                        if (nx < b && t[nx].K == K.LP)
                        {
                            int e = Match(nx); var args = Args(nx + 1, e);
                            if (u == "CONVERT" && args.Count >= 2)
                            {
                                string type = MapType(Text(t, args[0].a, args[0].b).Trim()), x = Emit(args[1].a, args[1].b).Trim();
                                if (args.Count == 3 && type is "text" or "char(1)" || type.StartsWith("varchar") || type.StartsWith("char("))
                                    if (args.Count == 3 && DateStyles.TryGetValue(Text(t, args[2].a, args[2].b).Trim(), out var fmt))
                                    { sb.Append($"CAST(to_char({x}, '{fmt}') AS {type})"); i = e; break; }
                                sb.Append($"CAST({x} AS {type})"); i = e; break;
                            }
                            if (u == "CAST" && args.Count == 1)
                            {
                                int asAt = -1, d = 0;
                                for (int j = nx + 1; j < e; j++)
                                {
                                    if (t[j].K == K.LP) d++; else if (t[j].K == K.RP) d--; else if (d == 0 && t[j].K == K.Word && t[j].U == "AS") asAt = j;
                                }
                                if (asAt > 0) { sb.Append($"CAST({Emit(nx + 1, asAt).Trim()} AS {MapType(Text(t, asAt + 1, e).Trim())})"); i = e; break; }
                            }
                            if (Funcs.TryGetValue(u, out var f))
                            {
                                sb.Append(f(args.Select(r => Emit(r.a, r.b).Trim()).ToArray())); i = e; break;
                            }
                        }
                        else if (Funcs.TryGetValue(u, out var f0) && u is "CURRENT_TIMESTAMP") { sb.Append(f0([])); break; }
                        sb.Append(k.T);
                        break;
                    }
                    default: sb.Append(k.T); break;
                }
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit.Trim());
            return sb.ToString();
        }

        // '+' that joins strings becomes '||': a chain of operands joined by '+' is a string chain when one of its
        // operands is a string literal, a character-typed parameter, or a CONVERT/CAST to a character type.
        static HashSet<int> FindConcat(List<Tok> t, Func<string, bool> isStringVar)
        {
            var res = new HashSet<int>(); var plus = new List<int>();
            for (int i = 0; i < t.Count; i++) if (t[i].K == K.Sym && t[i].T == "+") plus.Add(i);
            if (plus.Count == 0) return res;
            for (int before = -1; before != res.Count;)   // to a fixed point: inner chains make outer operands strings
            {
                before = res.Count;
                var chain = new List<int>(); bool str = false; int prevRe = -1;
                foreach (int p in plus)
                {
                    int ls = OperandStart(t, p), re = OperandEnd(t, p);
                    int n = prevRe + 1; while (n < t.Count && t[n].K == K.Ws) n++;
                    if (chain.Count > 0 && n != p) { if (str) res.UnionWith(chain); chain.Clear(); str = false; }
                    chain.Add(p);
                    str |= IsStr(t, ls, p) || IsStr(t, p + 1, re + 1);
                    prevRe = re;
                }
                if (str) res.UnionWith(chain);
            }
            return res;

            bool IsStr(List<Tok> t, int a, int b)
            {
                for (int i = a; i < b && i < t.Count; i++)
                {
                    if (i < 0 || t[i].K == K.Ws || t[i].K == K.Sym) continue;
                    if (t[i].K == K.Str) return true;
                    if (t[i].K == K.Var) return isStringVar(t[i].T);
                    if (t[i].K == K.LP)   // a group: a string when it holds a string '+' chain, or a CASE giving strings
                    {
                        int d = 0, j = i;
                        for (; j < b && j < t.Count; j++)
                        {
                            if (t[j].K == K.LP) d++; else if (t[j].K == K.RP && --d == 0) break;
                            else if (d == 1 && res.Contains(j)) return true;
                        }
                        for (int k = i + 1; k < j; k++)
                            if (t[k].K == K.Word && t[k].U is "THEN" or "ELSE" && IsStr(t, k + 1, j)) return true;
                        return false;
                    }
                    if (t[i].K == K.Word && t[i].U is "CONVERT" or "CAST")
                    {
                        var inner = Text(t, i, b).ToUpperInvariant();
                        return inner.Contains("CHAR") || inner.Contains("TEXT") || inner.Contains("SYSNAME");
                    }
                    return false;
                }
                return false;
            }
        }
        // first token index of the operand left of '+' at p; end index (inclusive) of the operand right of it
        static int OperandStart(List<Tok> t, int p)
        {
            int i = p - 1; while (i >= 0 && t[i].K == K.Ws) i--;
            if (i < 0) return 0;
            if (t[i].K == K.RP)
            {
                int d = 0; for (; i >= 0; i--) { if (t[i].K == K.RP) d++; else if (t[i].K == K.LP && --d == 0) break; }
                if (i > 0 && t[i - 1].K == K.Word) i--;   // a function call: name right against its '('

            }
            while (i >= 2 && t[i - 1].K == K.Dot) i -= 2;
            return i;
        }
        static int OperandEnd(List<Tok> t, int p)
        {
            int i = p + 1; while (i < t.Count && t[i].K == K.Ws) i++;
            if (i >= t.Count) return t.Count - 1;
            while (i + 2 < t.Count && t[i + 1].K == K.Dot) i += 2;
            if (t[i].K == K.Word && i + 1 < t.Count && t[i + 1].K == K.LP) i++;
            if (t[i].K == K.LP) { int d = 0; for (; i < t.Count; i++) { if (t[i].K == K.LP) d++; else if (t[i].K == K.RP && --d == 0) break; } }
            return Math.Min(i, t.Count - 1);
        }
    }
}
