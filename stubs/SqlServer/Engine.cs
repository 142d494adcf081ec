// Stand-in for SQL Server (+ Agent + Browser): one session's T-SQL engine. Control flow, variables,
// USE, EXEC and procedures run here; ordinary statements are translated to SQLite and run on the
// session's database file, with the instance's other databases attached under their own names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs one session's T-SQL batches and reports result sets, row counts, messages and database
    /// changes through IResults, which discards them all until Out is replaced. Batch splits the
    /// text on GO lines and parses each batch, then Exec dispatches each statement. Variables and
    /// control flow stay in the Scope. Expressions and ordinary statements are rewritten by Pre and
    /// X into SQLite SQL, with variables bound as parameters, and run under the instance lock on a
    /// connection that is cached per database until Reset or Close. Query results are read into
    /// Table objects whose column types are inferred by Map.
    /// </summary>
    enum CT { Int, BigInt, Bit, Float, DateTime, Guid, NVarChar }
    class Col { public string Name; public CT Type; public string BaseTable, BaseCol; public bool IsKey; }
    class Table { public List<Col> Cols = new List<Col>(); public List<object[]> Rows = new List<object[]>(); }
    class Var { public string Name, Type; public object Val; }
    class Scope { public Dictionary<string, Var> V = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase); }
    class Arg { public string Name, Type; public object Val; }
    class Tr { public Scope Sc; public HashSet<string> Used = new HashSet<string>(); }

    interface IResults
    {
        void Table(Table t);
        void Done(int curCmd, long count);
        void Message(int number, string text);
        void Database(string oldDb, string newDb);
    }

    class NullResults : IResults
    {
        public void Table(Table t) { }
        public void Done(int curCmd, long count) { }
        public void Message(int number, string text) { }
        public void Database(string oldDb, string newDb) { }
    }

    partial class Session
    {
        public readonly Instance Inst;
        public string Db, LoginDb, User;
        public bool NoCount, FmtOnly, Browse;
        public IResults Out = new NullResults();
        public Func<bool> Cancel = () => false;
        long rowCount;
        readonly Dictionary<string, SqliteConnection> conns = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);

        public static readonly Dictionary<string, Action<Session, List<Arg>>> Procs =
            new Dictionary<string, Action<Session, List<Arg>>>(StringComparer.OrdinalIgnoreCase);

        static Session()
        {
            Procs["sp_executesql"] = (s, a) => s.SpExecuteSql(a);
            Agent.Register(Procs);
        }

        public Session(Instance inst, string db, string user)
        {
            Inst = inst;
            Db = LoginDb = db;
            User = user;
        }

        public void Reset()
        {
            Db = LoginDb;
            NoCount = FmtOnly = Browse = false;
            Close();
        }

        public void Close()
        {
            foreach (var c in conns.Values) c.Dispose();
            conns.Clear();
        }

        static bool Eq(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
        static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }
        static string Lit(string s) { return s == null ? "NULL" : "'" + s.Replace("'", "''") + "'"; }
        public static string Str(object v) { return v == null ? null : v is double d ? d.ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }

        /// <summary>
        /// The session's connection to a database file, with the instance's other databases
        /// attached and master's sysdatabases (and a sysobjects view) visible from it.
        /// </summary>
        public SqliteConnection Conn(string db)
        {
            SqliteConnection c;
            if (conns.TryGetValue(db, out c)) return c;
            c = new SqliteConnection("Data Source=" + Inst.DbPath(db) + ";Pooling=False");
            c.Open();
            foreach (string other in Inst.Databases)
                if (!Eq(other, db)) Raw(c, "ATTACH DATABASE @p AS " + Q(other), "@p", Inst.DbPath(other));
            Functions.Register(c);
            if (!Eq(db, "master")) Raw(c, "CREATE TEMP VIEW sysdatabases AS SELECT * FROM master.sysdatabases");
            Raw(c, "CREATE TEMP VIEW sysobjects AS SELECT name, rowid AS id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype, " +
                "CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite~_%' ESCAPE '~' AND name <> '__procedures' " +
                "UNION ALL SELECT name, rowid + 1000000, 'P', 'P' FROM main.__procedures");
            conns[db] = c;
            return c;
        }

        static int Raw(SqliteConnection c, string sql, params object[] nv)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < nv.Length; i += 2) cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1] ?? DBNull.Value);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs SQLite SQL with name/value parameters in a database; for the system procedures.
        /// </summary>
        public Table Query(string db, string sql, params object[] nv)
        {
            lock (Inst.Lock)
                using (var cmd = Conn(db).CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < nv.Length; i += 2) cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1] ?? DBNull.Value);
                    using (var r = cmd.ExecuteReader())
                        return r.FieldCount > 0 ? ReadTable(r, false, false) : null;
                }
        }

        public int NonQuery(string db, string sql, params object[] nv)
        {
            lock (Inst.Lock)
                return Raw(Conn(db), sql, nv);
        }

        #region Batches and statements

        public void Batch(string text, Scope sc)
        {
            foreach (string b in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (b.Trim().Length == 0) continue;
                var stmts = Lexer.Parse(Lexer.Lex(b), b);
                try
                {
                    foreach (var s in stmts) Exec(s, sc);
                }
                catch (ReturnErr) { }
            }
        }

        void Exec(Stmt s, Scope sc)
        {
            if (Cancel()) throw new CancelledErr();
            var b = s as SBlock;
            if (b != null) { foreach (var x in b.Body) Exec(x, sc); return; }
            var f = s as SIf;
            if (f != null)
            {
                if (!f.While) { if (Truth(f.Cond, sc)) Exec(f.Then, sc); else if (f.Else != null) Exec(f.Else, sc); return; }
                while (Truth(f.Cond, sc))
                {
                    try { Exec(f.Then, sc); }
                    catch (BreakErr e) { if (!e.Continue) break; }
                }
                return;
            }
            var st = (SSimple)s;
            var t = st.T;
            switch (st.Kind)
            {
                case "USE": Use(t.Count > 1 ? t[1].S : ""); return;
                case "SET": Set(t, sc); return;
                case "DECLARE": Declare(t, sc); return;
                case "PRINT": Out.Message(0, Str(Eval(t, 1, t.Count, sc))); return;
                case "EXEC": case "EXECUTE": ExecStmt(t, sc); return;
                case "WAITFOR": WaitFor(t, sc); return;
                case "RETURN": throw new ReturnErr();
                case "BREAK": throw new BreakErr();
                case "CONTINUE": throw new BreakErr { Continue = true };
                // Statements of these kinds do nothing in this stub, so every change takes effect
                // at once and ROLLBACK undoes nothing, unlike SQL Server, where ROLLBACK undoes
                // the open transaction's work.
                case "BEGIN": case "COMMIT": case "ROLLBACK": return;
                case "RAISERROR": RaisError(t, sc); return;
                case "CREATEPROC": CreateProc(st); return;
            }
            if (st.Kind == "DROP" && t.Count > 2 && (t[1].IsW("PROCEDURE") || t[1].IsW("PROC")))
            {
                if (NonQuery(Db, "DELETE FROM main.__procedures WHERE name = @n", "@n", t[t.Count - 1].S) == 0)
                    throw new SqlErr(3701, "Cannot drop the procedure '" + t[t.Count - 1].S + "', because it does not exist or you do not have permission.");
                return;
            }
            Sql(st.Kind, t, sc);
        }

        public void Use(string name)
        {
            string db = Inst.FindDb(name);
            if (db == null) throw new SqlErr(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            string old = Db;
            Db = db;
            Out.Database(old, db);
            Out.Message(5701, "Changed database context to '" + db + "'.");
        }

        static Var Lookup(Scope sc, string name)
        {
            Var v;
            if (!sc.V.TryGetValue(name, out v)) throw new SqlErr(137, "Must declare the scalar variable \"" + name + "\".", 15);
            return v;
        }

        static int NextComma(List<Tok> t, int i, int end)
        {
            int depth = 0;
            for (; i < end; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (t[i].Is(",") && depth == 0) return i;
            }
            return end;
        }

        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            throw new SqlErr(102, "Incorrect syntax: missing ')'.", 15);
        }

        void Set(List<Tok> t, Scope sc)
        {
            if (t.Count > 3 && t[1].K == TK.Var)
            {
                var v = Lookup(sc, t[1].S);
                object val = Eval(t, 3, t.Count, sc);
                if (t[2].S == "+=") val = Functions.Add(v.Val, val);
                else if (t[2].S == "-=") val = Functions.Add(v.Val, Functions.Neg(val));
                v.Val = Functions.Coerce(v.Type, val);
                return;
            }
            bool on = t[t.Count - 1].IsW("ON");
            string opt = t.Count > 1 ? t[1].U : "";
            // Only NOCOUNT, FMTONLY and NO_BROWSETABLE are kept. This stub accepts any other SET
            // option and ignores it, unlike SQL Server, which applies it.
            if (opt == "NOCOUNT") NoCount = on;
            else if (opt == "FMTONLY") FmtOnly = on;
            else if (opt == "NO_BROWSETABLE") Browse = on;
        }

        void Declare(List<Tok> t, Scope sc)
        {
            int i = 1;
            while (i < t.Count)
            {
                if (t[i].K != TK.Var) throw new SqlErr(102, "Incorrect syntax near '" + t[i].S + "'.", 15);
                string name = t[i++].S;
                if (i < t.Count && t[i].IsW("AS")) i++;
                if (i >= t.Count) throw new SqlErr(102, "Incorrect syntax near '" + name + "'.", 15);
                if (t[i].IsW("TABLE")) throw new SqlErr(50000, "The SQL Server stand-in does not support table variables.");
                string type = TypeAt(t, ref i);
                object val = null;
                int e = NextComma(t, i, t.Count);
                if (i < t.Count && t[i].Is("=")) val = Eval(t, i + 1, e, sc);
                sc.V[name] = new Var { Name = name, Type = type, Val = Functions.Coerce(type, val) };
                i = e + 1;
            }
        }

        /// <summary>
        /// A declared type with its size, e.g. varchar(300), from t[i]; i moves past it.
        /// </summary>
        static string TypeAt(List<Tok> t, ref int i)
        {
            int a = i++;
            if (i < t.Count && t[i].Is("(")) i = Close(t, i) + 1;
            return string.Concat(t.Skip(a).Take(i - a).Select(x => x.S)).ToLowerInvariant();
        }

        void WaitFor(List<Tok> t, Scope sc)
        {
            string s = Str(Eval(t, 2, t.Count, sc));
            DateTime until = t[1].IsW("TIME") ? DateTime.Today + TimeSpan.Parse(s, CultureInfo.InvariantCulture) : DateTime.Now + TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            if (until < DateTime.Now && t[1].IsW("TIME")) until = until.AddDays(1);
            while (DateTime.Now < until)
            {
                if (Cancel()) throw new CancelledErr();
                Thread.Sleep(100);
            }
        }

        void RaisError(List<Tok> t, Scope sc)
        {
            int open = t.FindIndex(x => x.Is("("));
            int close = Close(t, open);
            var vals = new List<object>();
            for (int i = open + 1; i < close; )
            {
                int e = NextComma(t, i, close);
                vals.Add(Eval(t, i, e, sc));
                i = e + 1;
            }
            string msg = Str(vals[0]);
            int number = 50000;
            // A message number gives only the text "Error N." in this stub, unlike SQL Server,
            // which uses the message text stored for that number.
            if (vals[0] is long) { number = (int)(long)vals[0]; msg = "Error " + number + "."; }
            int arg = 3;
            // Only %s, %d and %i are filled, with no flags, width or precision, unlike SQL
            // Server's RAISERROR, which also accepts those and %u, %o, %x and %X.
            msg = Regex.Replace(msg, "%[sdi]", m => arg < vals.Count ? Str(vals[arg++]) : m.Value);
            int severity = vals.Count > 1 ? Convert.ToInt32(vals[1]) : 16;
            if (severity > 10) throw new SqlErr(number, msg, severity);
            Out.Message(number, msg);
        }

        #endregion

        #region Procedures

        void ExecStmt(List<Tok> t, Scope sc)
        {
            int i = 1;
            // A return-status variable before '=' is skipped, so EXEC @r = proc leaves @r
            // unchanged in this stub, unlike SQL Server, which sets it to the procedure's return
            // code.
            if (i + 1 < t.Count && t[i].K == TK.Var && t[i + 1].Is("=")) i += 2;
            if (i < t.Count && t[i].Is("("))
            {
                int c = Close(t, i);
                Batch(Str(Eval(t, i + 1, c, sc)), new Scope());
                return;
            }
            var parts = new List<string>();
            while (i < t.Count)
            {
                if (t[i].Is(".")) { if (i + 1 < t.Count && t[i + 1].Is(".")) parts.Add(""); i++; continue; }
                if ((t[i].K == TK.Word || t[i].K == TK.Name) && (parts.Count == 0 || t[i - 1].Is("."))) { parts.Add(t[i++].S); continue; }
                break;
            }
            var args = new List<Arg>();
            while (i < t.Count)
            {
                int e = NextComma(t, i, t.Count), s = i;
                var a = new Arg();
                if (t[s].K == TK.Var && s + 1 < e && t[s + 1].Is("=")) { a.Name = t[s].S; s += 2; }
                int ee = e;
                // OUTPUT and OUT are dropped and the value is passed in only, so a procedure's
                // changes never reach the caller's variable in this stub, unlike SQL Server, which
                // copies them back.
                if (ee - 1 > s && (t[ee - 1].IsW("OUTPUT") || t[ee - 1].IsW("OUT"))) ee--;
                i = e + 1;
                if (ee - s == 1 && t[s].IsW("DEFAULT")) continue;
                if (ee - s == 1 && t[s].K == TK.Word && !t[s].IsW("NULL")) { a.Val = t[s].S; a.Type = "nvarchar"; }
                else
                {
                    a.Val = Eval(t, s, ee, sc);
                    Var v;
                    a.Type = ee - s == 1 && t[s].K == TK.Var && sc.V.TryGetValue(t[s].S, out v) ? v.Type : null;
                }
                args.Add(a);
            }
            CallProc(parts.Count >= 3 ? parts[parts.Count - 3] : null, parts[parts.Count - 1], args);
        }

        public static object Get(List<Arg> args, string name, int pos = -1)
        {
            var a = args.Find(x => Eq(x.Name, name));
            if (a == null && pos >= 0 && pos < args.Count && args[pos].Name == null) a = args[pos];
            return a == null ? null : a.Val;
        }

        /// <summary>
        /// Runs a system procedure of the stand-in or one a seed or a client created with CREATE
        /// PROCEDURE (kept in the database's __procedures table), in its own database.
        /// </summary>
        public void CallProc(string db, string name, List<Arg> args)
        {
            Action<Session, List<Arg>> sys;
            if (Procs.TryGetValue(name, out sys)) { sys(this, args); return; }
            string pdb = db == null || db == "" ? Db : Inst.FindDb(db);
            if (pdb == null) throw new SqlErr(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            var found = Query(pdb, "SELECT body FROM main.__procedures WHERE name = @n", "@n", name);
            if (found.Rows.Count == 0) throw new SqlErr(2812, "Could not find stored procedure '" + name + "'.");
            string src = (string)found.Rows[0][0];
            var t = Lexer.Lex(src);
            int i = 2;
            while (i < t.Count && (t[i].K == TK.Word || t[i].K == TK.Name || t[i].Is(".")) && !t[i].IsW("AS")) i++;
            var sc = new Scope();
            int pos = 0;
            while (i < t.Count && !t[i].IsW("AS"))
            {
                if (t[i].K != TK.Var) { i++; continue; }
                string pname = t[i++].S;
                if (t[i].IsW("AS")) i++;
                string type = TypeAt(t, ref i);
                int e = i;
                while (e < t.Count && !t[e].Is(",") && !t[e].IsW("AS") && !t[e].IsW("OUTPUT") && !t[e].IsW("OUT") && !t[e].Is(")")) e++;
                var a = args.Find(x => Eq(x.Name, pname)) ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null);
                pos++;
                object val;
                if (a != null) val = a.Val;
                else if (i < e && t[i].Is("=")) val = Eval(t, i + 1, e, sc);
                else throw new SqlErr(201, "Procedure or function '" + name + "' expects parameter '" + pname + "', which was not supplied.");
                sc.V[pname] = new Var { Name = pname, Type = type, Val = Functions.Coerce(type, val) };
                i = e;
            }
            string old = Db;
            Db = pdb;
            try
            {
                foreach (var s in Lexer.Parse(t.GetRange(i + 1, t.Count - i - 1), src)) Exec(s, sc);
            }
            catch (ReturnErr) { }
            finally { Db = old; }
        }

        void CreateProc(SSimple st)
        {
            var t = st.T;
            int i = 2;
            while (i + 1 < t.Count && t[i + 1].Is(".")) i += 2;
            string name = t[i].S;
            string src = st.Src.Substring(t[0].Pos);
            if (t[0].IsW("CREATE") && Query(Db, "SELECT 1 FROM main.__procedures WHERE name = @n", "@n", name).Rows.Count > 0)
                throw new SqlErr(2714, "There is already an object named '" + name + "' in the database.");
            NonQuery(Db, "INSERT OR REPLACE INTO main.__procedures (name, body) VALUES (@n, @b)", "@n", name, "@b", src);
        }

        void SpExecuteSql(List<Arg> args)
        {
            string stmt = Str(Get(args, "@stmt", 0));
            string decl = Str(Get(args, "@params", 1)) ?? "";
            var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var dt = Lexer.Lex(decl);
            for (int i = 0; i + 1 < dt.Count; i++)
                if (dt[i].K == TK.Var)
                {
                    int at = dt[i + 1].IsW("AS") ? i + 2 : i + 1;
                    types[dt[i].S] = TypeAt(dt, ref at);
                }
            var sc = new Scope();
            foreach (var a in args)
            {
                if (a.Name == null || Eq(a.Name, "@stmt") || Eq(a.Name, "@params")) continue;
                string type;
                if (!types.TryGetValue(a.Name, out type)) type = a.Type ?? "sql_variant";
                sc.V[a.Name] = new Var { Name = a.Name, Type = type, Val = Functions.Coerce(type, a.Val) };
            }
            // As in SQL Server, the SET options the statement sets end with it (the schema query of
            // SqlCommandBuilder sets FMTONLY ON inside it and sends no SET FMTONLY OFF).
            bool noCount = NoCount, fmtOnly = FmtOnly, browse = Browse;
            try { Batch(stmt, sc); }
            finally { NoCount = noCount; FmtOnly = fmtOnly; Browse = browse; }
        }

        #endregion

        #region Expressions and ordinary statements

        object Eval(List<Tok> t, int a, int b, Scope sc)
        {
            if (b - a == 1 && t[a].K == TK.Str) return t[a].S;
            var r = new Tr { Sc = sc };
            return Scalar("SELECT " + X(r, t, a, b), r);
        }

        bool Truth(List<Tok> c, Scope sc)
        {
            var r = new Tr { Sc = sc };
            return Convert.ToInt64(Scalar("SELECT CASE WHEN " + X(r, c, 0, c.Count) + " THEN 1 ELSE 0 END", r)) == 1;
        }

        object Scalar(string sql, Tr r)
        {
            lock (Inst.Lock)
                using (var cmd = Command(sql, r))
                    return Functions.N(Run(() => cmd.ExecuteScalar()));
        }

        SqliteCommand Command(string sql, Tr r)
        {
            var cmd = Conn(Db).CreateCommand();
            cmd.CommandText = sql;
            foreach (string name in r.Used) cmd.Parameters.AddWithValue(name, r.Sc.V[name].Val ?? DBNull.Value);
            return cmd;
        }

        static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException e)
            {
                string m = e.Message;
                var inner = Regex.Match(m, "^SQLite Error \\d+: '(.*)'\\.?$", RegexOptions.Singleline);
                if (inner.Success) m = inner.Groups[1].Value;
                var g = Regex.Match(m, "no such table: (?:main\\.)?(\\S+)");
                if (g.Success) throw new SqlErr(208, "Invalid object name '" + g.Groups[1].Value + "'.");
                g = Regex.Match(m, "no such column: (\\S+)");
                if (g.Success) throw new SqlErr(207, "Invalid column name '" + g.Groups[1].Value + "'.");
                g = Regex.Match(m, "table (\\S+) already exists");
                if (g.Success) throw new SqlErr(2714, "There is already an object named '" + g.Groups[1].Value.Trim('"') + "' in the database.");
                throw new SqlErr(50000, m);
            }
        }

        void Sql(string kind, List<Tok> t, Scope sc)
        {
            List<Var> assign = null;
            string suffix;
            t = Pre(kind, t, sc, out suffix, out assign);
            var r = new Tr { Sc = sc };
            string sql = X(r, t, 0, t.Count) + suffix;
            if (FmtOnly && kind != "SELECT") return;
            lock (Inst.Lock)
                using (var cmd = Command(sql, r))
                using (var rd = Run(() => cmd.ExecuteReader()))
                {
                    if (assign != null)
                    {
                        object[] last = null;
                        rowCount = 0;
                        while (rd.Read()) { last = new object[rd.FieldCount]; rd.GetValues(last); rowCount++; }
                        for (int i = 0; last != null && i < assign.Count; i++) assign[i].Val = Functions.Coerce(assign[i].Type, Functions.N(last[i]));
                    }
                    else if (rd.FieldCount > 0)
                    {
                        var tb = ReadTable(rd, FmtOnly, Browse);
                        rowCount = tb.Rows.Count;
                        Out.Table(tb);
                        Out.Done(0xC1, NoCount ? -1 : rowCount);
                    }
                    else
                    {
                        rowCount = Math.Max(0, rd.RecordsAffected);
                        int code = kind == "INSERT" ? 0xC3 : kind == "DELETE" || kind == "TRUNCATE" ? 0xC4 : kind == "UPDATE" ? 0xC5 : 0;
                        if (code != 0) Out.Done(code, NoCount ? -1 : rowCount);
                    }
                }
        }

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "PAGLOCK", "NOWAIT", "READPAST", "XLOCK", "INDEX" };
        static readonly HashSet<string> ListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT" };

        /// <summary>
        /// Token rewrites before translation: table hints, TOP n to LIMIT, SELECT INTO, INSERT
        /// without INTO, TRUNCATE, CREATE TABLE types, and the select list (alias = expr,
        /// @var = expr, unnamed expressions).
        /// </summary>
        List<Tok> Pre(string kind, List<Tok> t, Scope sc, out string suffix, out List<Var> assign)
        {
            suffix = "";
            assign = null;
            var o = new List<Tok>(t.Count);
            for (int i = 0; i < t.Count; i++)
            {
                // Table hints are removed before translation, so they have no effect in this stub,
                // unlike SQL Server, which applies the locking or index they ask for.
                if (t[i].IsW("WITH") && i + 2 < t.Count && t[i + 1].Is("(") && Hints.Contains(t[i + 2].S)) { i = Close(t, i + 1); continue; }
                if (t[i].Is("(") && i + 1 < t.Count && Hints.Contains(t[i + 1].S) && i > 0 && t[i - 1].K != TK.Op) { i = Close(t, i); continue; }
                o.Add(t[i]);
            }
            if (kind == "TRUNCATE") return new List<Tok> { Tok.W("DELETE"), Tok.W("FROM") }.Concat(o.Skip(2)).ToList();
            if ((kind == "INSERT" && !o[1].IsW("INTO")) || (kind == "DELETE" && !o[1].IsW("FROM"))) o.Insert(1, Tok.W(kind == "INSERT" ? "INTO" : "FROM"));
            if (kind == "CREATE" && o.Count > 2 && o[1].IsW("TABLE")) return CreateTable(o);
            int s = o.FindIndex(x => x.IsW("SELECT"));
            if (s < 0) return o;
            int p = s + 1;
            if (p < o.Count && (o[p].IsW("DISTINCT") || o[p].IsW("ALL"))) p++;
            if (p < o.Count && o[p].IsW("TOP"))
            {
                int e = o[p + 1].Is("(") ? Close(o, p + 1) : p + 1;
                suffix = " LIMIT " + Str(Eval(o, p + 1, e + 1, sc));
                // PERCENT is dropped, so TOP 10 PERCENT gives at most 10 rows in this stub, unlike
                // SQL Server, which gives ten percent of the rows.
                if (e + 1 < o.Count && o[e + 1].IsW("PERCENT")) e++;
                o.RemoveRange(p, e + 1 - p);
            }
            if (kind != "SELECT") return o;
            var n = o.GetRange(0, p);
            string into = null;
            int depth = 0, a = p, i2 = p;
            for (; ; i2++)
            {
                bool end = i2 >= o.Count || (depth == 0 && o[i2].K == TK.Word && ListEnd.Contains(o[i2].S));
                if (end || (depth == 0 && o[i2].Is(",")))
                {
                    Item(o, a, i2, n, sc, ref assign);
                    if (end) break;
                    n.Add(o[i2]);
                    a = i2 + 1;
                    continue;
                }
                if (o[i2].Is("(")) depth++;
                else if (o[i2].Is(")")) depth--;
            }
            if (i2 < o.Count && o[i2].IsW("INTO")) { into = o[i2 + 1].S; i2 += 2; }
            n.AddRange(o.Skip(i2));
            if (into != null)
            {
                n.InsertRange(0, new[] { Tok.W("CREATE"), Tok.W("TABLE"), new Tok { K = TK.Name, S = into }, Tok.W("AS") });
                if (into.StartsWith("#")) n.Insert(1, Tok.W("TEMP"));
            }
            return n;
        }

        void Item(List<Tok> o, int a, int b, List<Tok> n, Scope sc, ref List<Var> assign)
        {
            if (b - a > 2 && o[a + 1].Is("=") && o[a].K == TK.Var)
            {
                (assign = assign ?? new List<Var>()).Add(Lookup(sc, o[a].S));
                n.AddRange(o.GetRange(a + 2, b - a - 2));
                return;
            }
            if (b - a > 2 && o[a + 1].Is("=") && (o[a].K == TK.Word || o[a].K == TK.Name || o[a].K == TK.Str))
            {
                n.AddRange(o.GetRange(a + 2, b - a - 2));
                n.Add(Tok.W("AS"));
                n.Add(new Tok { K = TK.Name, S = o[a].S });
                return;
            }
            n.AddRange(o.GetRange(a, b - a));
            var last = o[b - 1];
            if (last.Is(")") || last.K == TK.Str || last.K == TK.Num || last.K == TK.Var || last.IsW("END") || last.IsW("NULL"))
            {
                n.Add(Tok.W("AS"));
                n.Add(new Tok { K = TK.Name, S = "" });
            }
        }

        static bool CharType(string type)
        {
            string s = type.ToLowerInvariant();
            return s.Contains("char") || s.Contains("text") || s == "sysname" || s == "uniqueidentifier";
        }

        /// <summary>
        /// CREATE TABLE: IDENTITY columns become INTEGER PRIMARY KEY AUTOINCREMENT, character
        /// columns compare without case (as the server's default collation does), (max), CLUSTERED
        /// and ON [PRIMARY] go; #name makes a temporary table.
        /// </summary>
        static List<Tok> CreateTable(List<Tok> o)
        {
            int open = o.FindIndex(x => x.Is("("));
            int close = Close(o, open);
            var n = new List<Tok> { Tok.W("CREATE") };
            if (o[2].S.StartsWith("#")) n.Add(Tok.W("TEMP"));
            n.AddRange(o.GetRange(1, open - 1));
            n.Add(o[open]);
            var defs = new List<List<Tok>>();
            for (int i = open + 1; i < close; )
            {
                int e = NextComma(o, i, close);
                defs.Add(o.GetRange(i, e - i));
                i = e + 1;
            }
            bool identity = defs.Any(d => d.Any(x => x.IsW("IDENTITY")));
            var drop = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL" };
            bool first = true;
            foreach (var d in defs)
            {
                var nd = new List<Tok>();
                if (d[0].IsW("CONSTRAINT") || d[0].IsW("PRIMARY") || d[0].IsW("UNIQUE") || d[0].IsW("FOREIGN") || d[0].IsW("CHECK"))
                {
                    if (identity && d.Any(x => x.IsW("PRIMARY"))) continue;
                    nd.AddRange(d.Where(x => !drop.Contains(x.S)));
                }
                else if (d.Any(x => x.IsW("IDENTITY")))
                {
                    nd.Add(d[0]);
                    nd.AddRange(new[] { Tok.W("INTEGER"), Tok.W("PRIMARY"), Tok.W("KEY"), Tok.W("AUTOINCREMENT") });
                    var skip = new HashSet<string>(drop, StringComparer.OrdinalIgnoreCase) { "PRIMARY", "KEY", "NOT", "NULL" };
                    for (int j = 2; j < d.Count; j++)
                    {
                        if (d[j].Is("(") && (d[j - 1].IsW("IDENTITY") || j == 2)) { j = Close(d, j); continue; }
                        if (!d[j].IsW("IDENTITY") && !skip.Contains(d[j].S)) nd.Add(d[j]);
                    }
                }
                else
                {
                    nd.Add(d[0]);
                    int j = 1;
                    if (j < d.Count) nd.Add(d[j++]);
                    if (j < d.Count && d[j].Is("("))
                    {
                        int c = Close(d, j);
                        if (!d[j + 1].IsW("MAX")) nd.AddRange(d.GetRange(j, c + 1 - j));
                        j = c + 1;
                    }
                    if (d.Count > 1 && CharType(d[1].S) && !d.Any(x => x.IsW("COLLATE"))) { nd.Add(Tok.W("COLLATE")); nd.Add(Tok.W("NOCASE")); }
                    nd.AddRange(d.Skip(j).Where(x => !drop.Contains(x.S)));
                }
                if (!first) n.Add(new Tok { K = TK.Op, S = "," });
                n.AddRange(nd);
                first = false;
            }
            n.Add(o[close]);
            return n;
        }

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "LIKE", "BETWEEN", "EXISTS", "AS", "ON", "JOIN", "INNER", "LEFT",
            "RIGHT", "OUTER", "FULL", "CROSS", "GROUP", "BY", "ORDER", "HAVING", "ASC", "DESC", "UNION", "ALL", "DISTINCT", "INSERT",
            "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CREATE", "TABLE", "DROP", "ALTER", "ADD", "COLUMN", "WHEN", "THEN", "ELSE",
            "END", "PRIMARY", "KEY", "DEFAULT", "REFERENCES", "FOREIGN", "CONSTRAINT", "UNIQUE", "CHECK", "INDEX", "VIEW", "LIMIT",
            "OFFSET", "ESCAPE", "COLLATE", "NOCASE", "AUTOINCREMENT", "IF", "TEMP", "MAIN", "EXCEPT", "INTERSECT", "OVER", "PARTITION",
            "WITH", "NULL", "CASE", "INTEGER", "TO", "RENAME" };
        static readonly HashSet<string> SqliteOnly = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "ABORT", "ACTION", "AFTER", "ANALYZE", "ATTACH", "CONFLICT", "DETACH", "EXCLUSIVE", "FAIL", "GLOB", "IGNORE", "INDEXED",
            "INSTEAD", "ISNULL", "NOTNULL", "PLAN", "PRAGMA", "QUERY", "RAISE", "RECURSIVE", "REGEXP", "REINDEX", "RELEASE", "REPLACE",
            "ROW", "ROWS", "VACUUM", "VIRTUAL", "WITHOUT", "DO", "NOTHING", "FIRST", "LAST", "NULLS", "GROUPS", "OTHERS", "TIES",
            "EXCLUDE", "FILTER", "WINDOW", "RANGE", "PRECEDING", "FOLLOWING", "UNBOUNDED", "CURRENT", "GENERATED", "ALWAYS",
            "MATERIALIZED", "RETURNING", "DEFERRED", "IMMEDIATE", "DEFERRABLE", "INITIALLY", "TEMPORARY", "TRIGGER", "EACH", "MATCH" };
        const string NowSql = "(strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))";

        /// <summary>
        /// Translates t[a..b) to SQLite: names, literals, variables (as parameters), functions, and
        /// '+' (tsql_add: numbers add, strings concatenate, as T-SQL does by type).
        /// </summary>
        string X(Tr r, List<Tok> t, int a, int b)
        {
            var u = new List<string>();
            var k = new List<int>();
            Action<string, int> add = (s, kind) => { u.Add(s); k.Add(kind); };
            for (int i = a; i < b; )
            {
                var x = t[i];
                if (x.K == TK.Op)
                {
                    if (x.S == "(")
                    {
                        int c = Close(t, i);
                        var sub = t.GetRange(i + 1, c - i - 1);
                        string suffix = "";
                        List<Var> none;
                        if (sub.Count > 0 && sub[0].IsW("SELECT")) sub = Pre("SUBSELECT", sub, r.Sc, out suffix, out none);
                        add("(" + X(r, sub, 0, sub.Count) + suffix + ")", 0);
                        i = c + 1;
                        continue;
                    }
                    add(x.S == "!=" ? "<>" : x.S, x.S == "+" ? 1 : x.S == "-" ? 2 : x.S == "*" || x.S == "/" || x.S == "%" ? 3 : 4);
                    i++;
                    continue;
                }
                if (x.K == TK.Str) { add(Lit(x.S), 0); i++; continue; }
                if (x.K == TK.Num) { add(x.S, 0); i++; continue; }
                if (x.K == TK.Var) { add(VarRef(r, x.S), 0); i++; continue; }
                if (x.K == TK.Word)
                {
                    string w = x.U;
                    if (w == "CASE")
                    {
                        int e = i + 1, depth = 1;
                        for (; e < b; e++) { if (t[e].IsW("CASE")) depth++; else if (t[e].IsW("END") && --depth == 0) break; }
                        add("CASE " + X(r, t, i + 1, e) + " END", 0);
                        i = e + 1;
                        continue;
                    }
                    if (i + 1 < b && t[i + 1].Is("(") && !x.S.StartsWith("#") && (!Keywords.Contains(w) || w == "LEFT" || w == "RIGHT"))
                    {
                        int c = Close(t, i + 1);
                        string f = Func(r, x.S, t, i + 2, c);
                        add(i > a && t[i - 1].IsW("DEFAULT") ? "(" + f + ")" : f, 0);
                        i = c + 1;
                        continue;
                    }
                    if (w == "CURRENT_TIMESTAMP") { add(NowSql, 0); i++; continue; }
                    if (Keywords.Contains(w)) { add(w, w == "NULL" ? 0 : 4); i++; continue; }
                }
                var parts = new List<Tok> { x };
                int j = i + 1;
                while (j < b && t[j].Is("."))
                {
                    j++;
                    if (j < b && (t[j].K == TK.Word || t[j].K == TK.Name || t[j].Is("*"))) parts.Add(t[j++]);
                    else parts.Add(null);
                }
                add(NameText(parts), 0);
                i = j;
            }
            if (!k.Contains(1)) return string.Join(" ", u);
            var sb = new StringBuilder();
            for (int i = 0; i < u.Count; )
            {
                if (k[i] == 4) { sb.Append(u[i]).Append(' '); i++; continue; }
                string acc = null, op = null;
                var term = new List<string>();
                bool prevOperand = false;
                for (; i < u.Count && k[i] != 4; i++)
                {
                    if ((k[i] == 1 || k[i] == 2) && prevOperand)
                    {
                        acc = Combine(acc, op, term);
                        op = u[i];
                        prevOperand = false;
                        continue;
                    }
                    term.Add(u[i]);
                    prevOperand = k[i] == 0;
                }
                sb.Append(Combine(acc, op, term)).Append(' ');
            }
            return sb.ToString().TrimEnd();
        }

        static string Combine(string acc, string op, List<string> term)
        {
            string s = string.Join(" ", term);
            term.Clear();
            return acc == null ? s : op == "+" ? "tsql_add(" + acc + ", " + s + ")" : "(" + acc + " - " + s + ")";
        }

        string NamePart(Tok x)
        {
            if (x == null) return "";
            if (x.Is("*")) return "*";
            return x.K == TK.Name || x.S.StartsWith("#") || SqliteOnly.Contains(x.S) ? Q(x.S) : x.S;
        }

        string NameText(List<Tok> p)
        {
            if (p.Count == 4) p.RemoveAt(0);
            if (p.Count == 3 && p[0] != null)
            {
                if (Eq(p[0].S, "tempdb")) return NamePart(p[2]);
                string db = Inst.FindDb(p[0].S);
                if (db != null) return (Eq(db, Db) ? "main" : Q(db)) + "." + NamePart(p[2]);
                if (Eq(p[0].S, "dbo")) p.RemoveAt(0);
            }
            if (p.Count == 2 && p[0] != null && (Eq(p[0].S, "dbo") || Eq(p[0].S, "sys")))
            {
                if (Eq(p[0].S, "sys") && p[1] != null)
                    return Eq(p[1].S, "databases") ? "sysdatabases" : "sysobjects";
                p.RemoveAt(0);
            }
            return string.Join(".", p.Select(NamePart));
        }

        string VarRef(Tr r, string name)
        {
            if (name.StartsWith("@@"))
            {
                switch (name.ToUpperInvariant())
                {
                    case "@@ROWCOUNT": return rowCount.ToString(CultureInfo.InvariantCulture);
                    case "@@VERSION": return Lit("Microsoft SQL Server " + Inst.Version + " (" + Inst.Level + ") - stand-in on SQLite");
                    case "@@SERVERNAME": return Lit(Inst.ServerName);
                    // @@SPID is always 51 in this stub, unlike SQL Server, which gives each
                    // session its own id. @@FETCH_STATUS is always -1, and any other @@ name gives
                    // 0 instead of its real value.
                    case "@@SPID": return "51";
                    case "@@IDENTITY": return "last_insert_rowid()";
                    case "@@FETCH_STATUS": return "-1";
                    default: return "0";
                }
            }
            var v = Lookup(r.Sc, name);
            r.Used.Add(v.Name);
            return v.Name;
        }

        object Const(Tr r, List<Tok> t, int a, int b)
        {
            if (b - a == 1 && t[a].K == TK.Str) return t[a].S;
            return Scalar("SELECT " + X(r, t, a, b), r);
        }

        string Func(Tr r, string name, List<Tok> t, int a, int c)
        {
            string w = name.ToUpperInvariant();
            var args = new List<int[]>();
            for (int i = a; i < c; )
            {
                int e = NextComma(t, i, c);
                args.Add(new[] { i, e });
                i = e + 1;
            }
            Func<int, string> A = n => n < args.Count ? X(r, t, args[n][0], args[n][1]) : "NULL";
            Func<int, string> TypeText = n => string.Concat(t.Skip(args[n][0]).Take(args[n][1] - args[n][0]).Select(x => x.S)).ToLowerInvariant();
            Func<int, string> Part = n => Lit(t[args[n][0]].S.ToLowerInvariant());
            switch (w)
            {
                case "GETDATE": case "SYSDATETIME": return NowSql;
                case "GETUTCDATE": return "(strftime('%Y-%m-%d %H:%M:%f', 'now'))";
                case "ISNULL": return "ifnull(" + A(0) + ", " + A(1) + ")";
                case "LEN": return "tsql_len(" + A(0) + ")";
                case "CHARINDEX": return "tsql_charindex(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
                case "LEFT": case "RIGHT": case "SPACE": case "REPLICATE": case "FLOOR": case "CEILING":
                    return "tsql_" + w.ToLowerInvariant() + "(" + string.Join(", ", Enumerable.Range(0, args.Count).Select(A)) + ")";
                case "SUBSTRING": return "substr(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
                case "CONVERT": return "tsql_convert(" + Lit(TypeText(0)) + ", " + A(1) + ", " + A(2) + ")";
                case "CAST":
                    int asAt = c - 1;
                    while (asAt > a && !t[asAt].IsW("AS")) asAt--;
                    string type = string.Concat(t.Skip(asAt + 1).Take(c - asAt - 1).Select(x => x.S)).ToLowerInvariant();
                    return "tsql_convert(" + Lit(type) + ", " + X(r, t, a, asAt) + ", NULL)";
                case "DATEADD": case "DATEDIFF": return "tsql_" + w.ToLowerInvariant() + "(" + Part(0) + ", " + A(1) + ", " + A(2) + ")";
                case "DATEPART": case "DATENAME": return "tsql_datepart(" + Part(0) + ", " + A(1) + ")";
                case "YEAR": case "MONTH": case "DAY": return "tsql_datepart('" + w.ToLowerInvariant() + "', " + A(0) + ")";
                case "NEWID": return "tsql_newid()";
                // Any argument is ignored, so DB_NAME(1) names the current database in this stub,
                // unlike SQL Server, which names the database with that id.
                case "DB_NAME": return Lit(Db);
                case "SERVERPROPERTY": return Lit(ServerProperty(Str(Const(r, t, args[0][0], args[0][1]))));
                case "OBJECT_ID":
                    object id = ObjectId(Str(Const(r, t, args[0][0], args[0][1])), args.Count > 1 ? Str(Const(r, t, args[1][0], args[1][1])) : null);
                    return id == null ? "NULL" : Str(id);
                case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": return Lit(User);
                // This gives the name of the machine the engine runs on, unlike SQL Server, whose
                // HOST_NAME gives the client's workstation name.
                case "HOST_NAME": return Lit(Environment.MachineName);
                case "COUNT_BIG": name = "count"; break;
                // SQLite's length counts characters for text, so DATALENGTH(N'ab') gives 2 in this
                // stub, unlike SQL Server, which counts bytes and gives 4.
                case "DATALENGTH": name = "length"; break;
                case "ASCII": name = "unicode"; break;
            }
            return name + "(" + string.Join(", ", Enumerable.Range(0, args.Count).Select(A)) + ")";
        }

        string ServerProperty(string name)
        {
            switch ((name ?? "").ToLowerInvariant())
            {
                case "productversion": return Inst.Version;
                case "productlevel": return Inst.Level;
                case "servername": return Inst.ServerName;
                case "machinename": return Environment.MachineName;
                case "instancename": return Inst.IsDefault ? null : Inst.Name;
                // The edition is fixed text in this stub, unlike SQL Server, which reports the
                // edition that is installed.
                case "edition": return "Standard Edition";
                default: return null;
            }
        }

        object ObjectId(string name, string type)
        {
            if (name == null) return null;
            var parts = name.Split('.').Select(p => p.Trim('[', ']', '"')).ToArray();
            string obj = parts[parts.Length - 1], schema = "main";
            if (parts.Length >= 3)
            {
                string db = Inst.FindDb(parts[parts.Length - 3]);
                if (Eq(parts[parts.Length - 3], "tempdb")) schema = "temp";
                else if (db == null) return null;
                else if (!Eq(db, Db)) schema = Q(db);
            }
            type = (type ?? "").Trim().ToUpperInvariant();
            string sql = type == "P" ? "SELECT rowid + 1000000 FROM " + schema + ".__procedures WHERE name = @n"
                : "SELECT rowid FROM " + schema + ".sqlite_master WHERE name = @n COLLATE NOCASE AND type IN (" +
                  (type == "U" ? "'table'" : type == "V" ? "'view'" : "'table', 'view'") + ")";
            var tb = Query(Db, sql, "@n", obj);
            return tb.Rows.Count > 0 ? tb.Rows[0][0] : null;
        }

        #endregion

        #region Results

        static readonly Regex DateText = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

        /// <summary>
        /// Column types from the declared type, from the values where there is none.
        /// </summary>
        static Table ReadTable(SqliteDataReader r, bool fmtOnly, bool browse)
        {
            int n = r.FieldCount;
            var decl = new string[n];
            for (int i = 0; i < n; i++)
            {
                try { decl[i] = (r.GetDataTypeName(i) ?? "").ToLowerInvariant(); }
                catch (Exception) { decl[i] = ""; }
            }
            DataTable schema = browse ? r.GetSchemaTable() : null;
            var raw = new List<object[]>();
            while (!fmtOnly && r.Read())
            {
                var v = new object[n];
                r.GetValues(v);
                raw.Add(v);
            }
            var tb = new Table();
            for (int i = 0; i < n; i++)
            {
                var vals = raw.Select(v => Functions.N(v[i])).Where(v => v != null).ToList();
                var col = new Col { Name = r.GetName(i), Type = Map(decl[i], vals) };
                if (schema != null)
                {
                    var sr = schema.Rows[i];
                    col.BaseTable = sr["BaseTableName"] as string;
                    col.BaseCol = sr["BaseColumnName"] as string;
                    col.IsKey = sr["IsKey"] is bool && (bool)sr["IsKey"];
                }
                tb.Cols.Add(col);
            }
            foreach (var v in raw)
                tb.Rows.Add(v.Select((x, i) => Functions.To(tb.Cols[i].Type, Functions.N(x))).ToArray());
            return tb;
        }

        static CT Map(string d, List<object> vals)
        {
            bool ints = vals.Count > 0 && vals.All(v => v is long), big = vals.Any(v => v is long && ((long)v > int.MaxValue || (long)v < int.MinValue));
            if (d.Contains("int")) return d == "bigint" || big ? CT.BigInt : CT.Int;
            if (d == "bit") return CT.Bit;
            DateTime dt;
            if (d.Contains("date") || d.Contains("time")) return vals.All(v => Functions.TryDate(v, out dt)) ? CT.DateTime : CT.NVarChar;
            // Decimal, numeric and money columns come back as double in this stub, unlike SQL
            // Server, which returns them as exact decimal values.
            if (d.Contains("float") || d.Contains("real") || d.Contains("double") || d.Contains("dec") || d.Contains("numeric") || d.Contains("money"))
                return CT.Float;
            Guid g;
            if (d == "uniqueidentifier") return vals.All(v => Guid.TryParse(Str(v), out g)) ? CT.Guid : CT.NVarChar;
            if (d == "" || d == "text" || d == "blob")
            {
                if (vals.Count > 0 && vals.All(v => v is string && DateText.IsMatch((string)v))) return CT.DateTime;
                if (ints) return big ? CT.BigInt : CT.Int;
                if (vals.Count > 0 && vals.All(v => v is double || v is long)) return CT.Float;
            }
            return CT.NVarChar;
        }

        #endregion
    }
}
