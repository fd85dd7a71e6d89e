// Stands in for SQL Server (a stand-in, not the real server): runs statements and stored-procedure calls on PostgreSQL.
//
// How a stored procedure maps to a PostgreSQL function (for the people writing db/procedures.sql):
// - A call of `sp_X`, `dbo.sp_X` or `[dbo].[sp_X]` (an RPC by name, or LINQ to SQL's `EXEC @RETURN_VALUE = [dbo].[sp_X] @A = @p0, …`)
//   runs the function sp_x (lower case) found on the search path (dbo, public), with named arguments:
//   `SELECT * FROM dbo.sp_x(a => $1, …)`. Argument names are the T-SQL names, lower case, without '@'.
//   Only arguments that the function declares (IN or INOUT) are passed; others are dropped. Values are passed
//   untyped (as text), so PostgreSQL converts them to the declared parameter types.
// - RETURNS void                → no result set; return status 0.
// - RETURNS integer/bigint/smallint (not SETOF) → no result set; return status (RETURN_VALUE) = the value.
// - RETURNS TABLE(...) / SETOF  → its rows are the result set. PostgreSQL allows no INOUT here, so a column named like an
//   output parameter gives that parameter's value from the first row (unchanged when there are no rows), and a column
//   return_value the return status (else 0); those columns stay in the result set too.
// - anything else (OUT/INOUT parameters, i.e. a record; a composite; a scalar): the single row is read: a column named
//   like an output (by-ref) parameter of the call (lower case, no '@') is that parameter's new value; a column
//   named return_value is the return status (else 0); any other columns form a one-row result set.
//   So declare output parameters as INOUT (their input value comes in too).
// - Table-valued parameters arrive as json: an array with one object per row, keys "c1", "c2", … by column
//   position (or the column's lower-case name if the client sent one), e.g. [{"c1":5,"c2":"x"}]; declare the
//   parameter json (or jsonb) and read it with json_to_recordset(p) AS t(c1 int, c2 text, …).
// - A PROCEDURE (not a function) is run with CALL; its INOUT/OUT parameters come back as above.
using System.Globalization;
using System.Text;
using System.Text.Json;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Param
{
    public string Name; public TdsType Type; public object Value; public bool Out; public int Ordinal;
}

sealed class SqlError(string msg, int number = 50000) : Exception(msg) { public int Number = number; }

sealed class Exec(NpgsqlConnection pg, Func<bool> inTx)
{
    long lastRowCount;
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>Runs a T-SQL batch (or sp_executesql's @stmt); writes its results. False after an ERROR was written.</summary>
    public bool RunBatch(string text, List<Param> prms, Wr w, bool inRpc)
    {
        Program.Log((inRpc ? "sp_executesql: " : "batch: ") + text + ParamText(prms));
        byte doneTok = inRpc ? DoneInProc : Done;
        foreach (var stmt in TSql.Split(TSql.Tokenize(text)))
        {
            string raw = TSql.Text(stmt);
            if (TSql.IsIgnored(raw)) { w.Done(doneTok, Wr.DoneMore, 0, 0); continue; }
            string head = stmt.FirstOrDefault(t => t.K == K.Word).U ?? "";
            try
            {
                if (head is "EXEC" or "EXECUTE") RunExec(stmt, prms, w);
                else
                {
                    var pgParams = new List<NpgsqlParameter>(); var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string sql = TSql.Rewrite(stmt, v => VarText(v, prms, pgParams, map),
                        v => prms.Find(p => Same(p.Name, v))?.Type.IsString ?? false);
                    Program.Log("  -> " + sql);
                    RunSql(sql, pgParams, w, head, doneTok);
                }
            }
            catch (Exception e)
            {
                Program.Log("  !! " + Message(e));
                w.Error(Message(e), e is SqlError se ? se.Number : 50000);
                if (!inRpc) w.Done(Done, Wr.DoneError, 0, 0);
                return false;
            }
        }
        return true;
    }

    public static string Message(Exception e) => e switch
    {
        PostgresException p => p.MessageText + (p.Detail != null ? " (" + p.Detail + ")" : "") + (p.Where != null && p.Where.Contains("PL/pgSQL") ? " [" + p.Where + "]" : ""),
        NpgsqlException n when n.InnerException != null => n.Message + ": " + n.InnerException.Message,
        _ => e.Message
    };

    static bool Same(string a, string b) => string.Equals(a?.TrimStart('@'), b?.TrimStart('@'), StringComparison.OrdinalIgnoreCase);

    string VarText(string v, List<Param> prms, List<NpgsqlParameter> pgParams, Dictionary<string, string> map)
    {
        switch (v.ToUpperInvariant())
        {
            case "@@ROWCOUNT": return lastRowCount.ToString(Inv);
            case "@@IDENTITY": return "lastval()";
            case "@@TRANCOUNT": return inTx() ? "1" : "0";
            case "@@VERSION": return "'Microsoft SQL Server 2008 R2 - 10.50.1600.1 (stand-in on PostgreSQL)'";
            case "@@SPID": return "pg_backend_pid()";
        }
        if (map.TryGetValue(v, out var s)) return s;
        var p = prms.Find(x => Same(x.Name, v)) ?? throw new SqlError($"Must declare the scalar variable \"{v}\".", 137);
        pgParams.Add(new NpgsqlParameter { Value = ToPgValue(p), NpgsqlDbType = PgType(p.Type) });
        return map[v] = "$" + pgParams.Count;
    }

    static object ToPgValue(Param p) => p.Value switch
    {
        null => DBNull.Value,
        DateTimeOffset o => o.ToUniversalTime(),
        DateTime d when p.Type.Type == TdsType.DtoN => DateTime.SpecifyKind(d, DateTimeKind.Utc),
        List<object[]> rows => TvpJson(p.Type, rows),
        var v => v
    };

    static NpgsqlDbType PgType(TdsType t) => t.Type switch
    {
        0x30 or 0x34 => NpgsqlDbType.Smallint, 0x38 => NpgsqlDbType.Integer, 0x7F => NpgsqlDbType.Bigint,
        TdsType.IntN => t.Len <= 2 ? NpgsqlDbType.Smallint : t.Len == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Bigint,
        0x32 or TdsType.BitN => NpgsqlDbType.Boolean,
        0x3B => NpgsqlDbType.Real, 0x3E => NpgsqlDbType.Double, TdsType.FltN => t.Len == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double,
        TdsType.DecN or TdsType.NumN or 0x37 or 0x3F or 0x3C or 0x7A or TdsType.MoneyN => NpgsqlDbType.Numeric,
        0x3A or 0x3D or TdsType.DateTimeN or TdsType.DateTime2N => NpgsqlDbType.Timestamp,
        TdsType.DateN => NpgsqlDbType.Date, TdsType.TimeN => NpgsqlDbType.Time, TdsType.DtoN => NpgsqlDbType.TimestampTz,
        TdsType.Guid => NpgsqlDbType.Uuid,
        TdsType.Tvp => NpgsqlDbType.Json,
        _ when t.IsBinary => NpgsqlDbType.Bytea,
        _ when t.IsString => NpgsqlDbType.Text,
        _ => NpgsqlDbType.Unknown
    };

    void RunSql(string sql, List<NpgsqlParameter> pgParams, Wr w, string head, byte doneTok)
    {
        using var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        cmd.Parameters.AddRange(pgParams.ToArray());
        using var rd = cmd.ExecuteReader();
        if (rd.FieldCount > 0)
        {
            var (cols, rows) = ReadSet(rd);
            WriteSet(w, cols, rows);
            lastRowCount = rows.Count;
            w.Done(doneTok, Wr.DoneMore | Wr.DoneCount, 0xC1, rows.Count);
            return;
        }
        rd.Close();
        int n = rd.RecordsAffected;
        lastRowCount = Math.Max(n, 0);
        ushort curCmd = head switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
        w.Done(doneTok, (ushort)(Wr.DoneMore | (n >= 0 ? Wr.DoneCount : 0)), curCmd, Math.Max(n, 0));
    }

    // ---------------- result sets ----------------
    static (List<(string, TdsType)> cols, List<object[]> rows) ReadSet(NpgsqlDataReader rd)
    {
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var row = new object[rd.FieldCount];
            for (int i = 0; i < row.Length; i++)
            {
                try { row[i] = rd.GetValue(i); }
                catch (InvalidCastException) { row[i] = rd.GetFieldValue<string>(i); }
                catch (OverflowException) { row[i] = rd.GetFieldValue<string>(i); }
            }
            rows.Add(row);
        }
        var cols = new List<(string, TdsType)>();
        for (int i = 0; i < rd.FieldCount; i++) cols.Add((rd.GetName(i), TypeFor(SafeType(rd, i), rd.GetDataTypeName(i), rows, i)));
        return (cols, rows);
    }
    static Type SafeType(NpgsqlDataReader rd, int i) { try { return rd.GetFieldType(i); } catch { return typeof(string); } }

    static TdsType TypeFor(Type ft, string pgName, List<object[]> rows, int i)
    {
        if (rows.Any(r => r[i] is string) && ft != typeof(string)) ft = typeof(string);
        if (ft == typeof(short)) return TdsType.Of(TdsType.IntN, 2);
        if (ft == typeof(int)) return TdsType.Of(TdsType.IntN, 4);
        if (ft == typeof(long)) return TdsType.Of(TdsType.IntN, 8);
        if (ft == typeof(bool)) return TdsType.Of(TdsType.BitN, 1);
        if (ft == typeof(double)) return TdsType.Of(TdsType.FltN, 8);
        if (ft == typeof(float)) return TdsType.Of(TdsType.FltN, 4);
        if (ft == typeof(Guid)) return TdsType.Of(TdsType.Guid, 16);
        if (ft == typeof(byte[])) return TdsType.Of(TdsType.BigVarBin, 0xFFFF);
        if (ft == typeof(DateOnly) || ft == typeof(DateTime) && pgName == "date") return TdsType.Of(TdsType.DateN);
        if (ft == typeof(DateTime)) return TdsType.Of(TdsType.DateTime2N, 0, 0, 7);
        if (ft == typeof(DateTimeOffset)) return TdsType.Of(TdsType.DtoN, 0, 0, 7);
        if (ft == typeof(TimeSpan) && pgName.StartsWith("time")) return TdsType.Of(TdsType.TimeN, 0, 0, 7);
        if (ft == typeof(decimal))
        {
            int scale = 0, intDigits = 1;
            foreach (var r in rows)
                if (r[i] is decimal d)
                {
                    scale = Math.Max(scale, d.Scale);
                    intDigits = Math.Max(intDigits, Math.Truncate(Math.Abs(d)).ToString(Inv).Length);
                }
            return TdsType.Of(TdsType.DecN, 17, 38, (byte)Math.Clamp(Math.Min(scale, 38 - intDigits), 0, 28));
        }
        return TdsType.Of(TdsType.NVarChar, 0xFFFF);
    }

    static void WriteSet(Wr w, List<(string, TdsType)> cols, List<object[]> rows)
    {
        w.ColMetadata(cols);
        foreach (var r in rows) w.Row(cols, r);
    }

    // ---------------- stored procedures ----------------
    /// <summary>LINQ to SQL's `EXEC @RETURN_VALUE = [dbo].[sp_X] @A = @p0, @B = @p1 OUTPUT` inside sp_executesql.</summary>
    void RunExec(List<Tok> stmt, List<Param> prms, Wr w)
    {
        var t = stmt.Where(x => x.K != K.Ws).ToList();
        int i = 1; string retVar = null;
        if (i + 1 < t.Count && t[i].K == K.Var && t[i + 1].T == "=") { retVar = t[i].T; i += 2; }
        var name = new StringBuilder();
        for (; i < t.Count && t[i].K is K.QId or K.Word or K.Dot; i++) name.Append(t[i].K == K.Dot ? "." : t[i].T);
        var args = new List<(string, Param, bool)>();
        while (i < t.Count)
        {
            int e = i, d = 0;
            for (; e < t.Count; e++) { if (t[e].K == K.LP) d++; else if (t[e].K == K.RP) d--; else if (t[e].K == K.Comma && d == 0) break; }
            var a = t.GetRange(i, e - i); i = e + 1;
            string argName = null;
            if (a.Count >= 3 && a[0].K == K.Var && a[1].T == "=") { argName = a[0].T; a = a.Skip(2).ToList(); }
            bool isOut = a.Count > 1 && a[^1].U is "OUTPUT" or "OUT";
            if (isOut) a.RemoveAt(a.Count - 1);
            if (a.Count == 1 && a[0].U == "DEFAULT") continue;
            Param p = a.Count == 1 && a[0].K == K.Var
                ? prms.Find(x => Same(x.Name, a[0].T)) ?? throw new SqlError($"Must declare the scalar variable \"{a[0].T}\".", 137)
                : new Param { Type = TdsType.Of(TdsType.NVarChar, 4000), Value = Literal(a) };
            args.Add((argName, p, isOut));
        }
        int status = CallProc(name.ToString(), args, w, DoneInProc);
        if (retVar != null) { var rp = prms.Find(x => Same(x.Name, retVar)); if (rp != null) rp.Value = status; }
    }

    static object Literal(List<Tok> a)
    {
        if (a.Count == 1 && a[0].U == "NULL") return null;
        if (a.Count == 1 && a[0].K == K.Str) return a[0].T.Replace("''", "'");
        var s = string.Concat(a.Select(x => x.T));
        return decimal.TryParse(s, NumberStyles.Float, Inv, out var d) ? d : s;
    }

    /// <summary>Calls the PostgreSQL function for a stored procedure (see the convention at the top); writes its
    /// result set, stores output values into the by-ref Params, and returns the return status.</summary>
    public int CallProc(string procName, List<(string Name, Param P, bool Out)> args, Wr w, byte doneTok)
    {
        var parts = procName.Split('.').Select(x => x.Trim().Trim('[', ']', '"')).ToArray();
        string fn = parts[^1].ToLowerInvariant();
        Program.Log($"proc: {procName}(" + string.Join(", ", args.Select(a => $"{a.Name}={Show(a.P.Value)}{(a.Out ? " out" : "")}")) + ")");

        string schema, kind, rettype; bool retset; string[] names, modes;
        using (var q = new NpgsqlCommand(@"select n.nspname::text, p.prokind::text, p.proretset, format_type(p.prorettype, null),
                coalesce(p.proargnames, '{}'), coalesce(p.proargmodes::text[], '{}')
            from pg_proc p join pg_namespace n on n.oid = p.pronamespace
            where p.proname = $1 and n.nspname = any(current_schemas(false))
            order by array_position(current_schemas(false), n.nspname::name) limit 1", pg))
        {
            q.Parameters.Add(new NpgsqlParameter { Value = fn });
            using var rd = q.ExecuteReader();
            if (!rd.Read()) throw new SqlError($"Could not find stored procedure '{procName}'.", 2812);
            schema = rd.GetString(0); kind = rd.GetString(1); retset = rd.GetBoolean(2); rettype = rd.GetString(3);
            names = rd.GetFieldValue<string[]>(4); modes = rd.GetFieldValue<string[]>(5);
        }
        // the function's input parameters in order (for positional EXEC arguments), and procedures' OUT parameters
        var inputs = new List<string>(); var procOuts = new List<string>();
        for (int k = 0; k < names.Length; k++)
        {
            string m = modes.Length == 0 ? "i" : modes[k];
            if (m is "i" or "b" or "v") inputs.Add(names[k]); else if (m == "o" && kind == "p") procOuts.Add(names[k]);
        }
        var call = new List<string>(); var pgParams = new List<NpgsqlParameter>();
        for (int k = 0; k < args.Count; k++)
        {
            string an = args[k].Name != null ? args[k].Name.TrimStart('@').ToLowerInvariant() : k < inputs.Count ? inputs[k] : null;
            if (an == null || !inputs.Contains(an)) continue;
            pgParams.Add(new NpgsqlParameter { Value = PgText(args[k].P), NpgsqlDbType = NpgsqlDbType.Unknown });
            call.Add($"{Q(an)} => ${pgParams.Count}");
        }
        call.AddRange(procOuts.Select(o => $"{Q(o)} => NULL"));
        string target = $"{Q(schema)}.{Q(fn)}({string.Join(", ", call)})";
        bool intRet = !retset && rettype is "integer" or "bigint" or "smallint" && !modes.Any(m => m is "o" or "b" or "t");
        string sql = kind == "p" ? "CALL " + target : rettype == "void" || intRet ? "SELECT " + target : "SELECT * FROM " + target;
        Program.Log("  -> " + sql);

        using var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        cmd.Parameters.AddRange(pgParams.ToArray());
        using var r = cmd.ExecuteReader();
        if (kind != "p" && rettype == "void") return 0;
        if (intRet) return r.Read() && !r.IsDBNull(0) ? Convert.ToInt32(r.GetValue(0)) : 0;
        if (r.FieldCount == 0) return 0;
        var (cols, rows) = ReadSet(r);
        if (retset)
        {
            int st = 0;
            for (int c = 0; c < cols.Count && rows.Count > 0; c++)
            {
                string cn = cols[c].Item1; object v = rows[0][c];
                if (cn == "return_value") st = v is DBNull ? 0 : Convert.ToInt32(v);
                foreach (var a in args.Where(a => a.Out && a.Name != null && a.Name.TrimStart('@').Equals(cn, StringComparison.OrdinalIgnoreCase)))
                    a.P.Value = v is DBNull ? null : v;
            }
            WriteSet(w, cols, rows); lastRowCount = rows.Count;
            w.Done(doneTok, Wr.DoneMore | Wr.DoneCount, 0xC1, rows.Count);
            return st;
        }
        int status = 0; var rest = new List<int>();
        for (int c = 0; c < cols.Count; c++)
        {
            object v = rows.Count > 0 ? rows[0][c] : DBNull.Value;
            string cn = cols[c].Item1;
            var outs = args.Where(a => a.Out && a.Name != null && a.Name.TrimStart('@').Equals(cn, StringComparison.OrdinalIgnoreCase)).ToList();
            if (cn == "return_value") status = v is DBNull ? 0 : Convert.ToInt32(v);
            else if (outs.Count > 0) outs.ForEach(a => a.P.Value = v is DBNull ? null : v);
            else rest.Add(c);
        }
        if (rest.Count > 0 && rows.Count > 0)
        {
            var rc = rest.Select(c => cols[c]).ToList();
            WriteSet(w, rc, rows.Select(row => rest.Select(c => row[c]).ToArray()).ToList());
            w.Done(doneTok, Wr.DoneMore | Wr.DoneCount, 0xC1, rows.Count);
        }
        return status;
    }

    static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";

    /// <summary>A value as PostgreSQL text input (the parameter is sent untyped, PostgreSQL picks the type).</summary>
    static object PgText(Param p) => p.Value switch
    {
        null or DBNull => DBNull.Value,
        List<object[]> rows => TvpJson(p.Type, rows),
        var v => TextOf(v)
    };
    static string TextOf(object v) => v switch
    {
        bool b => b ? "true" : "false",
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", Inv),
        DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", Inv),
        byte[] bytes => "\\x" + Convert.ToHexString(bytes),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString()
    };

    static string TvpJson(TdsType t, List<object[]> rows)
    {
        using var ms = new MemoryStream();
        using (var j = new Utf8JsonWriter(ms))
        {
            j.WriteStartArray();
            foreach (var row in rows)
            {
                j.WriteStartObject();
                for (int c = 0; c < row.Length; c++)
                {
                    j.WritePropertyName(string.IsNullOrEmpty(t.TvpCols[c].Name) ? "c" + (c + 1) : t.TvpCols[c].Name.ToLowerInvariant());
                    switch (row[c])
                    {
                        case null or DBNull: j.WriteNullValue(); break;
                        case bool b: j.WriteBooleanValue(b); break;
                        case short or int or long or decimal or double or float: j.WriteRawValue(TextOf(row[c])); break;
                        default: j.WriteStringValue(TextOf(row[c]).Replace(' ', row[c] is DateTime ? 'T' : ' ')); break;
                    }
                }
                j.WriteEndObject();
            }
            j.WriteEndArray();
        }
        return Encoding.UTF8.GetString(ms.ToArray());
    }

    public static string ParamText(List<Param> prms) =>
        prms.Count == 0 ? "" : "  [" + string.Join(", ", prms.Select(p => $"{p.Name}={Show(p.Value)}{(p.Out ? " out" : "")}")) + "]";
    static string Show(object v) => v switch
    {
        null or DBNull => "NULL", string s => "'" + (s.Length > 200 ? s[..200] + "…" : s) + "'",
        List<object[]> rows => TvpJsonShort(rows), _ => TextOf(v)
    };
    static string TvpJsonShort(List<object[]> rows) => $"<table of {rows.Count} rows>";
}
