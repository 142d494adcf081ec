// Stand-in for SQL Server (+ Agent + Browser): T-SQL tokens and statements (IF/ELSE, WHILE,
// BEGIN/END, statements split on ';' or where a new statement keyword starts).
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns T-SQL batch text into tokens and then into a tree of blocks, IF/WHILE nodes and simple
    /// statements. Until finds where each statement ends by scanning to the next statement keyword
    /// at bracket depth zero, outside CASE, and past the SELECT of INSERT...SELECT or the SET of
    /// UPDATE.
    /// </summary>
    enum TK { Word, Name, Str, Num, Var, Op }

    class Tok
    {
        public TK K;
        public string S;
        public int Pos;
        public string U { get { return K == TK.Word ? S.ToUpperInvariant() : null; } }
        public bool Is(string op) { return K == TK.Op && S == op; }
        public bool IsW(string w) { return K == TK.Word && string.Equals(S, w, StringComparison.OrdinalIgnoreCase); }
        public static Tok W(string s) { return new Tok { K = TK.Word, S = s }; }
    }

    abstract class Stmt { }
    class SBlock : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    class SIf : Stmt { public List<Tok> Cond; public Stmt Then, Else; public bool While; }
    class SSimple : Stmt { public string Kind; public List<Tok> T; public string Src; }

    static class Lexer
    {
        static bool WordStart(char c) { return char.IsLetter(c) || c == '_' || c == '#'; }
        static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                int st = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char q = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == q) { if (i + 1 < n && s[i + 1] == q) { sb.Append(q); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok { K = c == '\'' ? TK.Str : TK.Name, S = sb.ToString(), Pos = st });
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(new Tok { K = TK.Num, S = s.Substring(st, i - st), Pos = st });
                }
                else if (c == '@')
                {
                    i++;
                    while (i < n && (WordChar(s[i]) || s[i] == '@')) i++;
                    r.Add(new Tok { K = TK.Var, S = s.Substring(st, i - st), Pos = st });
                }
                else if (WordStart(c))
                {
                    while (i < n && WordChar(s[i])) i++;
                    r.Add(new Tok { K = TK.Word, S = s.Substring(st, i - st), Pos = st });
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "+=" || two == "-=") i += 2; else i++;
                    r.Add(new Tok { K = TK.Op, S = s.Substring(st, i - st), Pos = st });
                }
            }
            return r;
        }

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "TRUNCATE", "IF", "ELSE", "BEGIN", "END", "WHILE",
            "DECLARE", "SET", "PRINT", "EXEC", "EXECUTE", "USE", "WAITFOR", "RETURN", "RAISERROR", "COMMIT", "ROLLBACK", "BREAK", "CONTINUE" };

        /// <summary>
        /// Parses one batch (no GO inside) into statements.
        /// </summary>
        public static List<Stmt> Parse(List<Tok> t, string src)
        {
            int p = 0;
            var all = new List<Stmt>();
            while (true)
            {
                Skip(t, ref p);
                if (p >= t.Count) return all;
                all.Add(One(t, ref p, src));
            }
        }

        static void Skip(List<Tok> t, ref int p) { while (p < t.Count && t[p].Is(";")) p++; }

        static Stmt One(List<Tok> t, ref int p, string src)
        {
            Skip(t, ref p);
            if (p >= t.Count) throw new SqlErr(102, "Incorrect syntax near the end of the batch.");
            string w = t[p].K == TK.Word ? t[p].U : "";
            bool tran = p + 1 < t.Count && (t[p + 1].IsW("TRAN") || t[p + 1].IsW("TRANSACTION"));
            if (w == "IF" || w == "WHILE")
            {
                p++;
                var s = new SIf { Cond = Until(t, ref p, p, null), While = w == "WHILE" };
                s.Then = One(t, ref p, src);
                int save = p;
                Skip(t, ref p);
                if (!s.While && p < t.Count && t[p].IsW("ELSE")) { p++; s.Else = One(t, ref p, src); } else p = save;
                return s;
            }
            if (w == "BEGIN" && !tran)
            {
                p++;
                var b = new SBlock();
                while (true)
                {
                    Skip(t, ref p);
                    if (p >= t.Count) throw new SqlErr(102, "Incorrect syntax: BEGIN without END.");
                    if (t[p].IsW("END")) { p++; return b; }
                    b.Body.Add(One(t, ref p, src));
                }
            }
            if ((w == "CREATE" || w == "ALTER") && p + 1 < t.Count && (t[p + 1].IsW("PROCEDURE") || t[p + 1].IsW("PROC")))
            {
                var s = new SSimple { Kind = "CREATEPROC", T = t.GetRange(p, t.Count - p), Src = src };
                p = t.Count;
                return s;
            }
            if (w == "") throw new SqlErr(102, "Incorrect syntax near '" + t[p].S + "'.");
            int st = p++;
            return new SSimple { Kind = w, T = Until(t, ref p, st, w), Src = src };
        }

        /// <summary>
        /// Reads to the next statement start at paren depth 0 (outside CASE ... END).
        /// </summary>
        static List<Tok> Until(List<Tok> t, ref int p, int st, string kind)
        {
            int depth = 0, cases = 0;
            bool sawSelect = false, sawSet = false;
            for (; p < t.Count; p++)
            {
                var k = t[p];
                if (k.K == TK.Op)
                {
                    if (k.S == "(") depth++;
                    else if (k.S == ")") depth--;
                    else if (k.S == ";" && depth == 0) break;
                    continue;
                }
                if (k.K != TK.Word || depth > 0) continue;
                string u = k.U;
                if (u == "CASE") { cases++; continue; }
                if ((u == "END" || u == "ELSE") && cases > 0) { if (u == "END") cases--; continue; }
                if (!Starters.Contains(u)) continue;
                string prev = p > 0 ? (t[p - 1].U ?? t[p - 1].S) : "";
                if (u == "SELECT" && (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT")) continue;
                if ((u == "SELECT" || u == "EXEC" || u == "EXECUTE") && kind == "INSERT" && !sawSelect) { sawSelect = true; continue; }
                if (u == "SET" && kind == "UPDATE" && !sawSet) { sawSet = true; continue; }
                break;
            }
            return t.GetRange(st, p - st);
        }
    }

    class SqlErr : Exception
    {
        public int Number, Class;
        public SqlErr(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
    }

    class CancelledErr : Exception { }
    class ReturnErr : Exception { }
    class BreakErr : Exception { public bool Continue; }
}
