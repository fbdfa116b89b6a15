// Stand-in for System.Data.SqlServerCe (SQL Server Compact): rewrites the SQL CE dialect the program uses into SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Rewrites: '+' joining strings to '||', CONVERT(nvarchar|decimal(p,s)|int|float, x), SUBSTRING,
    /// CHARINDEX, TOP (n) to LIMIT n, [name] to "name", the column name Limit, @@IDENTITY, and text
    /// columns in CREATE/ALTER TABLE to COLLATE NOCASE (SQL CE compares text case-insensitively).
    /// </summary>
    internal static class SqlCeDialect
    {
        private enum Kind { Space, Str, Num, Word, Quoted, Op, Comma, Dot, Paren, Case, Call }

        private class Node
        {
            public Kind Kind;
            public string Text;
            public List<Node> Inner;
            public Node Args;
        }

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "in", "as", "on", "join", "inner", "left", "right",
            "outer", "full", "cross", "group", "order", "by", "having", "union", "all", "distinct", "case",
            "when", "then", "else", "end", "is", "like", "between", "exists", "asc", "desc", "insert", "into",
            "values", "update", "set", "delete", "create", "table", "alter", "add", "drop", "primary", "key",
            "collate", "escape", "index", "unique", "references", "default", "constraint", "column"
        };

        private static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "nvarchar", "nchar", "ntext", "varchar", "char", "text"
        };

        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "substring", "left", "right", "ltrim", "rtrim", "upper", "lower", "replace"
        };

        public static string Translate(string sql, ICollection<string> textColumns)
        {
            List<string> tokens = Tokenize(sql);
            int i = 0;
            List<Node> seq = Parse(tokens, ref i, null);
            string first = tokens.FirstOrDefault(t => !char.IsWhiteSpace(t[0])) ?? "";
            bool ddl = first.Equals("create", StringComparison.OrdinalIgnoreCase) || first.Equals("alter", StringComparison.OrdinalIgnoreCase);
            return new Writer { TextColumns = textColumns, Ddl = ddl }.Seq(seq);
        }

        private static List<string> Tokenize(string s)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                }
                else if (c == '-' && j < s.Length && s[j] == '-')
                {
                    while (j < s.Length && s[j] != '\n') j++;
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    while (j < s.Length && (s[j] != close || (j + 1 < s.Length && s[j + 1] == close && c != '['))) j += s[j] == close ? 2 : 1;
                    j = Math.Min(j + 1, s.Length);
                }
                else if (char.IsDigit(c))
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                }
                else if (j < s.Length && "<>!|".IndexOf(c) >= 0 && "=>|<".IndexOf(s[j]) >= 0)
                {
                    j++;
                }
                tokens.Add(s.Substring(i, j - i));
                i = j;
            }
            return tokens;
        }

        private static Node Leaf(string t)
        {
            char c = t[0];
            Kind k = char.IsWhiteSpace(c) || t.StartsWith("--") ? Kind.Space
                : c == '\'' ? Kind.Str
                : c == '"' || c == '[' ? Kind.Quoted
                : char.IsDigit(c) ? Kind.Num
                : char.IsLetter(c) || c == '_' || c == '@' || c == '#' ? Kind.Word
                : c == ',' ? Kind.Comma
                : c == '.' ? Kind.Dot
                : Kind.Op;
            return new Node { Kind = k, Text = t };
        }

        // Groups parentheses, CASE ... END and name(...) calls into nodes.
        private static List<Node> Parse(List<string> tokens, ref int i, string stop)
        {
            List<Node> seq = new List<Node>();
            while (i < tokens.Count)
            {
                string t = tokens[i++];
                if (stop != null && t.Equals(stop, StringComparison.OrdinalIgnoreCase))
                    return seq;
                if (t == "(")
                {
                    Node paren = new Node { Kind = Kind.Paren, Inner = Parse(tokens, ref i, ")") };
                    int p = seq.Count - 1;
                    while (p >= 0 && seq[p].Kind == Kind.Space) p--;
                    if (p >= 0 && seq[p].Kind == Kind.Word && !Keywords.Contains(seq[p].Text) && (p == 0 || seq[p - 1].Kind != Kind.Dot))
                    {
                        Node call = seq[p];
                        seq.RemoveRange(p, seq.Count - p);
                        seq.Add(new Node { Kind = Kind.Call, Text = call.Text, Args = paren });
                    }
                    else
                        seq.Add(paren);
                }
                else if (t.Equals("case", StringComparison.OrdinalIgnoreCase))
                    seq.Add(new Node { Kind = Kind.Case, Inner = Parse(tokens, ref i, "end") });
                else
                    seq.Add(Leaf(t));
            }
            return seq;
        }

        private class Writer
        {
            public ICollection<string> TextColumns;
            public bool Ddl;

            private static int Skip(List<Node> seq, int i)
            {
                while (i < seq.Count && seq[i].Kind == Kind.Space) i++;
                return i;
            }

            // One value: literal, (qualified) name, call, parenthesis or CASE; returns the index after it or -1.
            private static int Atom(List<Node> seq, int i)
            {
                if (i >= seq.Count) return -1;
                Node n = seq[i];
                if (n.Kind == Kind.Word && Keywords.Contains(n.Text)) return -1;
                if (n.Kind == Kind.Op && n.Text == "?") return i + 1;
                if (n.Kind != Kind.Str && n.Kind != Kind.Num && n.Kind != Kind.Word && n.Kind != Kind.Quoted
                    && n.Kind != Kind.Call && n.Kind != Kind.Paren && n.Kind != Kind.Case) return -1;
                i++;
                while (i + 1 < seq.Count && seq[i].Kind == Kind.Dot && (seq[i + 1].Kind == Kind.Word || seq[i + 1].Kind == Kind.Quoted || seq[i + 1].Text == "*"))
                    i += 2;
                return i;
            }

            // A term binds tighter than '+': atoms joined by * / %, each with an optional sign.
            private static int Term(List<Node> seq, int i)
            {
                if (i < seq.Count && seq[i].Kind == Kind.Op && (seq[i].Text == "-" || seq[i].Text == "+")) i = Skip(seq, i + 1);
                int end = Atom(seq, i);
                while (end > 0)
                {
                    int k = Skip(seq, end);
                    if (k >= seq.Count || seq[k].Kind != Kind.Op || "*/%".IndexOf(seq[k].Text) < 0) break;
                    int m = Skip(seq, k + 1);
                    if (m < seq.Count && seq[m].Kind == Kind.Op && seq[m].Text == "-") m = Skip(seq, m + 1);
                    int next = Atom(seq, m);
                    if (next < 0) break;
                    end = next;
                }
                return end;
            }

            // Terms joined by + or -: start/end index of each term and the operators between them.
            private static List<int[]> Chain(List<Node> seq, int i, List<string> ops)
            {
                List<int[]> terms = new List<int[]>();
                int end = Term(seq, i);
                while (end > 0)
                {
                    terms.Add(new[] { i, end });
                    int k = Skip(seq, end);
                    if (k >= seq.Count || seq[k].Kind != Kind.Op || (seq[k].Text != "+" && seq[k].Text != "-")) break;
                    int m = Skip(seq, k + 1);
                    int next = Term(seq, m);
                    if (next < 0) break;
                    ops.Add(seq[k].Text);
                    i = m;
                    end = next;
                }
                return terms;
            }

            private bool IsText(List<Node> seq, int start, int end)
            {
                if (Skip(seq, start) != start || Atom(seq, start) != end) return false;
                Node n = seq[start];
                switch (n.Kind)
                {
                    case Kind.Str:
                        return true;
                    case Kind.Word:
                    case Kind.Quoted:
                        return TextColumns != null && TextColumns.Contains(Unquote(seq[end - 1].Text));
                    case Kind.Paren:
                        return ChainIsText(n.Inner, Skip(n.Inner, 0));
                    case Kind.Case:
                        for (int k = 0; k < n.Inner.Count; k++)
                            if (n.Inner[k].Kind == Kind.Word && (n.Inner[k].Text.Equals("then", StringComparison.OrdinalIgnoreCase) || n.Inner[k].Text.Equals("else", StringComparison.OrdinalIgnoreCase))
                                && ChainIsText(n.Inner, Skip(n.Inner, k + 1)))
                                return true;
                        return false;
                    case Kind.Call:
                        if (TextFunctions.Contains(n.Text)) return true;
                        List<List<Node>> args = Split(n.Args.Inner);
                        string type = args.Count > 1 ? TypeName(args[0]) : "";
                        return n.Text.Equals("convert", StringComparison.OrdinalIgnoreCase) && TextTypes.Contains(type);
                }
                return false;
            }

            private bool ChainIsText(List<Node> seq, int i)
            {
                List<string> ops = new List<string>();
                return Chain(seq, i, ops).Any(t => IsText(seq, t[0], t[1]));
            }

            public string Seq(List<Node> seq)
            {
                StringBuilder sb = new StringBuilder();
                string limit = null;
                int i = 0;
                while (i < seq.Count)
                {
                    Node n = seq[i];
                    if (n.Kind == Kind.Call && n.Text.Equals("top", StringComparison.OrdinalIgnoreCase))
                    {
                        limit = Seq(n.Args.Inner);
                        i = Skip(seq, i + 1);
                        continue;
                    }
                    List<string> ops = new List<string>();
                    List<int[]> terms = n.Kind == Kind.Space ? new List<int[]>() : Chain(seq, i, ops);
                    if (terms.Count == 0)
                    {
                        sb.Append(Node(seq, i));
                        i++;
                        continue;
                    }
                    int end = terms[terms.Count - 1][1];
                    // When no term is recognised as text, the '+' stays and SQLite adds
                    // numerically, so ? + ? bound to 'ab' and 'c' gives 0, where SQL CE joins the
                    // strings. This also happens with a column that is text in one table and not
                    // in another. Conversely, 'a' + 1 becomes 'a' || 1 = 'a1' here, where SQL CE
                    // raises a conversion error.
                    if (ops.Count > 0 && ops.All(o => o == "+") && terms.Any(t => IsText(seq, t[0], t[1])))
                        sb.Append(string.Join(" || ", terms.Select(t => "(" + Range(seq, t[0], t[1]) + ")")));
                    else
                        sb.Append(Range(seq, i, end));
                    i = end;
                }
                string s = sb.ToString();
                if (limit == null) return s;
                string body = s.TrimEnd(' ', '\t', '\r', '\n', ';');
                return body + " LIMIT " + limit + s.Substring(body.Length);
            }

            private string Range(List<Node> seq, int start, int end)
            {
                StringBuilder sb = new StringBuilder();
                for (int k = start; k < end; k++)
                    sb.Append(Node(seq, k));
                return sb.ToString();
            }

            private string Node(List<Node> seq, int i)
            {
                Node n = seq[i];
                switch (n.Kind)
                {
                    case Kind.Paren:
                        return "(" + Seq(n.Inner) + ")";
                    case Kind.Case:
                        return "CASE" + Seq(n.Inner) + "END";
                    case Kind.Call:
                        return Call(n) + (Ddl && TextTypes.Contains(n.Text) ? Collate(seq, i) : "");
                    case Kind.Quoted:
                        return n.Text[0] == '[' ? "\"" + Unquote(n.Text).Replace("\"", "\"\"") + "\"" : n.Text;
                    case Kind.Word:
                        if (n.Text.Equals("limit", StringComparison.OrdinalIgnoreCase)) return "\"" + n.Text + "\"";
                        // last_insert_rowid() gives 0 before any insert on the connection. After
                        // an insert into a table without an IDENTITY column it gives that row's
                        // rowid. In both cases @@IDENTITY in SQL CE gives NULL.
                        if (n.Text.Equals("@@identity", StringComparison.OrdinalIgnoreCase)) return "last_insert_rowid()";
                        return n.Text + (Ddl && TextTypes.Contains(n.Text) ? Collate(seq, i) : "");
                }
                return n.Text;
            }

            // After a column's text type (the word that follows the column name), unless a COLLATE is given.
            private static string Collate(List<Node> seq, int i)
            {
                int p = i - 1;
                while (p >= 0 && seq[p].Kind == Kind.Space) p--;
                bool afterName = p >= 0 && (seq[p].Kind == Kind.Quoted || (seq[p].Kind == Kind.Word && !Keywords.Contains(seq[p].Text)));
                int k = Skip(seq, i + 1);
                // SQLite's NOCASE folds only ASCII letters, so 'é' and 'É' still compare unequal
                // here, while SQL CE's case-insensitive comparison treats them as equal.
                return !afterName || (k < seq.Count && seq[k].Text.Equals("collate", StringComparison.OrdinalIgnoreCase)) ? "" : " COLLATE NOCASE";
            }

            private string Call(Node n)
            {
                List<List<Node>> args = Split(n.Args.Inner);
                string name = n.Text.ToLowerInvariant();
                if (name == "substring")
                    return "substr(" + Seq(n.Args.Inner) + ")";
                if (name == "charindex" && args.Count >= 2)
                {
                    string needle = Seq(args[0]), hay = Seq(args[1]);
                    string start = args.Count > 2 ? Seq(args[2]).Trim() : "1";
                    // Only a literal 0 or 1 takes the plain instr. A negative start such as -1
                    // reaches substr, which then counts from the end of the text. SQL CE instead
                    // searches from the beginning for any start below 1.
                    if (start == "0" || start == "1")
                        return "instr(" + hay + ", " + needle + ")";
                    string found = "instr(substr(" + hay + ", " + start + "), " + needle + ")";
                    return "(CASE WHEN " + found + " > 0 THEN " + found + " + (" + start + ") - 1 ELSE 0 END)";
                }
                if (name == "convert" && args.Count >= 2)
                {
                    string type = TypeName(args[0]).ToLowerInvariant();
                    string value = Seq(args[1]);
                    if (TextTypes.Contains(type))
                    {
                        // A decimal keeps its scale as text (12.50): CONVERT(decimal(p,s), ..) or a sum/difference of them.
                        List<string> ops = new List<string>();
                        int k = Skip(args[1], 0);
                        List<int[]> terms = Chain(args[1], k, ops);
                        int scale = -1;
                        foreach (int[] term in terms)
                        {
                            Node inner = args[1][term[0]];
                            List<List<Node>> innerArgs = inner.Kind == Kind.Call && inner.Text.Equals("convert", StringComparison.OrdinalIgnoreCase) ? Split(inner.Args.Inner) : null;
                            string innerType = innerArgs == null ? "" : TypeName(innerArgs[0]).ToLowerInvariant();
                            if (term[1] != term[0] + 1 || (innerType != "decimal" && innerType != "numeric"))
                            {
                                scale = -1;
                                break;
                            }
                            scale = Math.Max(scale, int.Parse(Scale(innerArgs[0]), CultureInfo.InvariantCulture));
                        }
                        // printf turns NULL into 0; the empty substr keeps a NULL value NULL.
                        if (scale >= 0 && Skip(args[1], terms[terms.Count - 1][1]) == args[1].Count)
                            return "(printf('%." + scale + "f', " + value + ") || substr(" + value + ", 1, 0))";
                        // A decimal column that reaches here keeps no scale: 12.50 is held by
                        // SQLite as 12.5 and comes back as '12.5', where SQL CE gives '12.50'.
                        return "CAST(" + value + " AS TEXT)";
                    }
                    if (type == "decimal" || type == "numeric")
                        return "ROUND(CAST(" + value + " AS REAL), " + Scale(args[0]) + ")";
                    if (type == "int" || type == "smallint" || type == "tinyint" || type == "bigint" || type == "bit")
                        return "CAST(" + value + " AS INTEGER)";
                    if (type == "float" || type == "real")
                        return "CAST(" + value + " AS REAL)";
                }
                return n.Text + "(" + Seq(n.Args.Inner) + ")";
            }

            private static List<List<Node>> Split(List<Node> seq)
            {
                List<List<Node>> args = new List<List<Node>> { new List<Node>() };
                foreach (Node n in seq)
                {
                    if (n.Kind == Kind.Comma)
                        args.Add(new List<Node>());
                    else
                        args[args.Count - 1].Add(n);
                }
                return args;
            }

            private static string TypeName(List<Node> arg)
            {
                int k = Skip(arg, 0);
                return k < arg.Count && (arg[k].Kind == Kind.Word || arg[k].Kind == Kind.Call) ? arg[k].Text : "";
            }

            // The s of decimal(p,s); 0 when it is not given.
            private static string Scale(List<Node> arg)
            {
                Node type = arg[Skip(arg, 0)];
                if (type.Kind != Kind.Call) return "0";
                List<List<Node>> ps = Split(type.Args.Inner);
                return ps.Count > 1 ? int.Parse(string.Concat(ps[1].Select(x => x.Text)).Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) : "0";
            }
        }

        private static string Unquote(string name)
        {
            return name.Length > 1 && (name[0] == '[' || name[0] == '"') ? name.Substring(1, name.Length - 2) : name;
        }
    }
}
