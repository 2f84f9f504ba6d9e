// Stand-in for SQL Server: the program sends T-SQL, and MariaDB runs it. This translator rewrites
// only the T-SQL forms that the files send into MariaDB's dialect; BaseClass passes every
// statement through Translate before MySql.Data runs it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Liabrary
{
    public static class SqlServerDialect
    {
        class Tok
        {
            public string Text;
            public char Kind; // i ident, s string, n number, p punctuation, g group
            public List<Tok> Items; // group: ( ... ) or case ... end, without the brackets
            public string Open, Close;
            public override string ToString() => Text;
        }

        static readonly RegexOptions RO = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string Translate(string sql)
        {
            if (string.IsNullOrWhiteSpace(sql)) return sql;
            // Batch-level forms of CreateViews.
            sql = Regex.Replace(sql, @"IF\s+EXISTS\s*\(\s*SELECT\s+\*\s+FROM\s+sys\.sysobjects\s+WHERE\s+id\s*=\s*object_id\(\s*N?'\[?([^'\]]+)\]?'\s*\)\s+AND\s+OBJECTPROPERTY\s*\(\s*id\s*,\s*N?'IsView'\s*\)\s*=\s*1\s*\)\s*BEGIN\s+DROP\s+View\s+\[?([^\]\s]+)\]?\s+END", "DROP VIEW IF EXISTS `$2`;", RO);
            // Both settings are dropped whatever their value, so OFF has no effect here, whereas
            // in SQL Server it changes how = NULL comparisons and double-quoted text behave; the
            // tokenizer always reads double quotes as identifiers, as with QUOTED_IDENTIFIER ON.
            sql = Regex.Replace(sql, @"SET\s+(ANSI_NULLS|QUOTED_IDENTIFIER)\s+(ON|OFF)\s*;?", "", RO);
            sql = Regex.Replace(sql, @"CREATE\s+View\s+(\[?dbo\]?\.)?\[?(\w+)\]?\s+As\b", "CREATE OR REPLACE VIEW `$2` AS", RO);
            sql = Regex.Replace(sql, @"^\s*USE\s+\[?([\w]+)\]?\s*", "USE `$1`;\n", RO);
            var toks = Tokenize(sql);
            var tree = Group(toks, 0, out _, null);
            var res = Rewrite(tree);
            return Join(res);
        }

        static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'' && (i == 0 || !IsIdChar(s[i - 1]))))
                {
                    int st = c == '\'' ? i : i + 1, j = st + 1;
                    while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') { j += 2; continue; } break; } j++; }
                    var body = s.Substring(st, Math.Min(j, s.Length - 1) - st + 1);
                    list.Add(new Tok { Text = body.Replace("\\", "\\\\"), Kind = 's' });
                    i = j + 1; continue;
                }
                if (c == '[') { int j = s.IndexOf(']', i); if (j < 0) j = s.Length - 1; list.Add(new Tok { Text = "`" + s.Substring(i + 1, j - i - 1) + "`", Kind = 'i' }); i = j + 1; continue; }
                if (c == '`' || c == '"') { int j = s.IndexOf(c, i + 1); if (j < 0) j = s.Length - 1; list.Add(new Tok { Text = "`" + s.Substring(i + 1, j - i - 1) + "`", Kind = 'i' }); i = j + 1; continue; }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]) && (list.Count == 0 || list[list.Count - 1].Kind != 'i')))
                {
                    int j = i; while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.' || ((s[j] == 'e' || s[j] == 'E') && j + 1 < s.Length && (char.IsDigit(s[j + 1]) || s[j + 1] == '-')))) j++;
                    list.Add(new Tok { Text = s.Substring(i, j - i), Kind = 'n' }); i = j; continue;
                }
                if (IsIdChar(c) || c == '@' || c == '#')
                {
                    int j = i + 1; while (j < s.Length && (IsIdChar(s[j]) || s[j] == '@' || s[j] == '#')) j++;
                    list.Add(new Tok { Text = s.Substring(i, j - i), Kind = 'i' }); i = j; continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "<=" || two == ">=" || two == "!=") { list.Add(new Tok { Text = two, Kind = 'p' }); i += 2; continue; }
                list.Add(new Tok { Text = c.ToString(), Kind = 'p' }); i++;
            }
            return list;
        }

        static bool IsIdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';
        static bool Is(Tok t, string w) => t != null && t.Kind != 's' && t.Kind != 'g' && string.Equals(t.Text, w, StringComparison.OrdinalIgnoreCase);

        // Nests ( ... ) and case ... end into group tokens.
        static List<Tok> Group(List<Tok> toks, int start, out int end, string close)
        {
            var res = new List<Tok>();
            int i = start;
            for (; i < toks.Count; i++)
            {
                var t = toks[i];
                if (close != null && Is(t, close)) { end = i; return res; }
                if (Is(t, "(") || Is(t, "case"))
                {
                    var inner = Group(toks, i + 1, out int e, Is(t, "(") ? ")" : "end");
                    res.Add(new Tok { Kind = 'g', Items = inner, Open = t.Text, Close = e < toks.Count ? toks[e].Text : (Is(t, "(") ? ")" : "end") });
                    i = e; continue;
                }
                res.Add(t);
            }
            end = i;
            return res;
        }

        static Tok Id(string s) => new Tok { Text = s, Kind = 'i' };
        static Tok P(string s) => new Tok { Text = s, Kind = 'p' };
        static Tok Paren(List<Tok> items) => new Tok { Kind = 'g', Open = "(", Close = ")", Items = items };

        static List<List<Tok>> SplitArgs(List<Tok> items)
        {
            var args = new List<List<Tok>> { new List<Tok>() };
            foreach (var t in items) { if (Is(t, ",")) args.Add(new List<Tok>()); else args[args.Count - 1].Add(t); }
            return args;
        }

        static List<Tok> JoinArgs(IEnumerable<List<Tok>> args)
        {
            var res = new List<Tok>();
            foreach (var a in args) { if (res.Count > 0) res.Add(P(",")); res.AddRange(a); }
            return res;
        }

        static List<Tok> Rewrite(List<Tok> items)
        {
            var res = new List<Tok>();
            string limit = null;
            int topAt = 0;
            for (int i = 0; i < items.Count; i++)
            {
                var t = items[i];
                // db.dbo.T and [dbo].T
                if (Is(t, ".") && i + 2 < items.Count && (Is(items[i + 1], "dbo") || Is(items[i + 1], "`dbo`")) && Is(items[i + 2], ".")) { res.Add(t); i += 2; continue; }
                if ((Is(t, "dbo") || Is(t, "`dbo`")) && i + 1 < items.Count && Is(items[i + 1], ".") && (i == 0 || !Is(items[i - 1], "."))) { i += 1; continue; }
                // Only TOP followed by a bare number becomes LIMIT; TOP (n) in parentheses, which
                // SQL Server also accepts, passes through unchanged.
                if (Is(t, "top") && i + 1 < items.Count && items[i + 1].Kind == 'n') { limit = items[i + 1].Text; topAt = res.Count; i++; continue; }
                if (Is(t, "getdate") && i + 1 < items.Count && items[i + 1].Kind == 'g' && items[i + 1].Items.Count == 0) { res.Add(Id("now")); res.Add(Paren(new List<Tok>())); i++; continue; }
                if (Is(t, "scope_identity") && i + 1 < items.Count && items[i + 1].Kind == 'g') { res.Add(Id("last_insert_id")); res.Add(Paren(new List<Tok>())); i++; continue; }
                if (Is(t, "@@identity")) { res.Add(Id("last_insert_id")); res.Add(Paren(new List<Tok>())); continue; }
                if (Is(t, "IDENTITY") && i + 1 < items.Count && items[i + 1].Kind == 'g') { res.Add(Id("AUTO_INCREMENT")); i++; continue; }
                if (Is(t, "float") && (i + 1 >= items.Count || items[i + 1].Kind != 'g')) { res.Add(Id("DOUBLE")); continue; }
                if (Is(t, "image")) { res.Add(Id("LONGBLOB")); continue; }
                if (t.Kind == 'i' && MariaReserved.Contains(t.Text) && !(i + 1 < items.Count && items[i + 1].Kind == 'g')) { res.Add(Id("`" + t.Text + "`")); continue; }
                if (t.Kind == 'g')
                {
                    var inner = Rewrite(t.Items);
                    if (Is(Id(t.Open), "case")) DateCase(inner);
                    var g = new Tok { Kind = 'g', Open = t.Open, Close = t.Close, Items = inner };
                    var prev = res.Count > 0 ? res[res.Count - 1] : null;
                    if (t.Open == "(" && prev != null && prev.Kind == 'i') { var f = Function(prev.Text, inner); if (f != null) { res.RemoveAt(res.Count - 1); res.AddRange(f); continue; } }
                    res.Add(g);
                    continue;
                }
                res.Add(t);
            }
            res = Concat(res);
            if (limit != null)
            {
                int semi = res.FindIndex(Math.Min(topAt, res.Count), x => Is(x, ";"));
                if (semi < 0) semi = res.Count;
                res.Insert(semi, Id("limit")); res.Insert(semi + 1, new Tok { Text = limit, Kind = 'n' });
            }
            return res;
        }

        // T-SQL gives a case the type of its highest branch, so a quoted date beside a date gives a date;
        // MariaDB makes the whole case text. There the quoted dates become date literals.
        static void DateCase(List<Tok> it)
        {
            if (!it.Where((x, i) => Is(x, "CAST") && i + 1 < it.Count && it[i + 1].Kind == 'g' && it[i + 1].Items.Count > 0 && (Is(it[i + 1].Items.Last(), "DATE") || Is(it[i + 1].Items.Last(), "DATETIME"))).Any()) return;
            for (int i = it.Count - 2; i >= 0; i--)
                if ((Is(it[i], "then") || Is(it[i], "else")) && it[i + 1].Kind == 's' && Regex.IsMatch(it[i + 1].Text, @"^'\d{4}-\d{2}-\d{2}'$")) it.Insert(i + 1, Id("DATE"));
        }

        // Names that T-SQL lets stand bare but MariaDB reserves.
        static readonly HashSet<string> MariaReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Range" };

        static readonly Dictionary<string, string> Styles = new Dictionary<string, string>
        {
            { "3", "%d/%m/%y" }, { "103", "%d/%m/%Y" }, { "106", "%d %b %Y" }, { "105", "%d-%m-%Y" }, { "112", "%Y%m%d" }, { "23", "%Y-%m-%d" }
        };

        // Function calls whose MariaDB form differs; inner is already rewritten.
        static List<Tok> Function(string name, List<Tok> inner)
        {
            var args = SplitArgs(inner);
            switch (name.ToLowerInvariant())
            {
                case "isnull": return new List<Tok> { Id("ifnull"), Paren(inner) };
                // Unlike SQL Server's LEN, which ignores trailing spaces, char_length counts them,
                // so 'ab  ' gives 2 there and 4 here.
                case "len": return new List<Tok> { Id("char_length"), Paren(inner) };
                case "datediff":
                    if (args.Count == 3)
                    {
                        var unit = args[0].Count == 1 ? args[0][0].Text.ToLowerInvariant() : "";
                        if (unit == "d" || unit == "day" || unit == "dd") return new List<Tok> { Id("datediff"), Paren(JoinArgs(new[] { args[2], args[1] })) };
                        // TIMESTAMPDIFF counts whole months or years, while SQL Server's DATEDIFF
                        // counts the boundaries crossed, so from the last day of one month to the
                        // first day of the next SQL Server gives 1 and this gives 0.
                        if (unit == "month" || unit == "m" || unit == "mm") return new List<Tok> { Id("timestampdiff"), Paren(JoinArgs(new[] { new List<Tok> { Id("MONTH") }, args[1], args[2] })) };
                        if (unit == "year" || unit == "yy") return new List<Tok> { Id("timestampdiff"), Paren(JoinArgs(new[] { new List<Tok> { Id("YEAR") }, args[1], args[2] })) };
                    }
                    return null;
                case "datename":
                    if (args.Count == 2 && args[0].Count == 1 && (Is(args[0][0], "month") || Is(args[0][0], "mm"))) return new List<Tok> { Id("monthname"), Paren(args[1]) };
                    return null;
                case "convert":
                    if (args.Count < 2 || args[0].Count == 0) return null;
                    var type = args[0][0].Text.ToLowerInvariant();
                    var style = args.Count > 2 && args[2].Count == 1 ? args[2][0].Text : null;
                    if (type == "date" || type == "datetime")
                    {
                        var x = new List<Tok>(args[1]);
                        // A style code missing from Styles is read as %Y-%m-%d here, where SQL
                        // Server would parse the text by that style.
                        if (style != null && args[1].Count == 1 && args[1][0].Kind == 's') return new List<Tok> { Id("str_to_date"), Paren(JoinArgs(new[] { x, new List<Tok> { new Tok { Kind = 's', Text = "'" + (Styles.TryGetValue(style, out var f0) ? f0 : "%Y-%m-%d") + "'" } } })) };
                        x.Add(Id("AS")); x.Add(Id(type == "date" ? "DATE" : "DATETIME"));
                        return new List<Tok> { Id("CAST"), Paren(x) };
                    }
                    // Only the first token of the type is read, so a length such as varchar(10) is
                    // dropped and a longer string is not cut to it as SQL Server would; with no
                    // style, or one missing from Styles, the value is cast to CHAR in MariaDB's
                    // form rather than formatted by the style.
                    if (type.EndsWith("char"))
                    {
                        if (style != null && Styles.TryGetValue(style, out var f)) return new List<Tok> { Id("date_format"), Paren(JoinArgs(new[] { args[1], new List<Tok> { new Tok { Kind = 's', Text = "'" + f + "'" } } })) };
                        var x = new List<Tok>(args[1]); x.Add(Id("AS")); x.Add(Id("CHAR"));
                        return new List<Tok> { Id("CAST"), Paren(x) };
                    }
                    if (type == "int" || type == "bigint") { var x = new List<Tok>(args[1]); x.Add(Id("AS")); x.Add(Id("SIGNED")); return new List<Tok> { Id("CAST"), Paren(x) }; }
                    if (type == "float" || type == "numeric" || type == "decimal" || type == "double") { var x = new List<Tok>(args[1]); x.Add(Id("AS")); x.Add(Id("DOUBLE")); return new List<Tok> { Id("CAST"), Paren(x) }; }
                    return null;
            }
            return null;
        }

        static readonly HashSet<string> StringFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "ltrim", "rtrim", "trim", "upper", "lower", "substring", "left", "right", "replace", "concat", "monthname", "date_format", "char", "space", "replicate", "str" };

        // An operand is a run of tokens; tells whether it yields text.
        static bool IsStringy(List<Tok> op)
        {
            if (op.Count == 1 && op[0].Kind == 's') return true;
            if (op.Count == 2 && op[0].Kind == 'i' && op[1].Kind == 'g' && op[1].Open == "(")
            {
                var n = op[0].Text;
                if (StringFuncs.Contains(n)) return true;
                if (Is(op[0], "ifnull") || Is(op[0], "coalesce")) { var a = SplitArgs(op[1].Items); return a.Any(IsStringy); }
                if (Is(op[0], "CAST")) return op[1].Items.Count > 0 && Is(op[1].Items[op[1].Items.Count - 1], "CHAR");
            }
            if (op.Count == 1 && op[0].Kind == 'g' && op[0].Open == "(") return op[0].Items.Count > 0 && Is(op[0].Items[0], "concat") || IsStringy(op[0].Items);
            if (op.Count == 1 && op[0].Kind == 'g' && Is(new Tok { Text = op[0].Open, Kind = 'i' }, "case"))
            {
                // case ... then 'x' ... end
                var it = op[0].Items;
                for (int i = 0; i + 1 < it.Count; i++) if ((Is(it[i], "then") || Is(it[i], "else")) && it[i + 1].Kind == 's') return true;
            }
            return false;
        }

        // Rewrites a + b + c chains at this level into CONCAT(a, b, c) when an operand is text.
        static List<Tok> Concat(List<Tok> items)
        {
            // SQL Server chooses concatenation from the operands' data types; here an operand
            // counts as text only by its form (a quoted literal, a StringFuncs call, ifnull or
            // coalesce with a text argument, a CAST to CHAR, a case with a text branch), so two
            // text columns joined by + stay an addition in MariaDB.
            if (!items.Any(t => Is(t, "+"))) return items;
            var res = new List<Tok>();
            int i = 0;
            while (i < items.Count)
            {
                int opEnd = OperandEnd(items, i);
                if (opEnd > i && opEnd < items.Count && Is(items[opEnd], "+"))
                {
                    var ops = new List<List<Tok>> { items.GetRange(i, opEnd - i) };
                    int j = opEnd;
                    while (j < items.Count && Is(items[j], "+"))
                    {
                        int e = OperandEnd(items, j + 1);
                        if (e == j + 1) break;
                        ops.Add(items.GetRange(j + 1, e - j - 1));
                        j = e;
                    }
                    if (ops.Count > 1 && ops.Any(IsStringy))
                    {
                        res.Add(Id("CONCAT")); res.Add(Paren(JoinArgs(ops)));
                        i = j; continue;
                    }
                    res.AddRange(items.GetRange(i, j - i));
                    i = j; continue;
                }
                res.Add(items[i]); i++;
            }
            return res;
        }

        // An operand: literal, [qualified] name, function call, group; returns index after it, or start.
        static int OperandEnd(List<Tok> items, int i)
        {
            if (i >= items.Count) return i;
            var t = items[i];
            if (t.Kind == 's' || t.Kind == 'n') return i + 1;
            if (t.Kind == 'g') return i + 1;
            if (t.Kind == 'i')
            {
                bool call = i + 1 < items.Count && items[i + 1].Kind == 'g' && items[i + 1].Open == "(";
                if (IsKeyword(t.Text) && !(call && (Is(t, "left") || Is(t, "right")))) return i;
                int j = i + 1;
                while (j + 1 < items.Count && Is(items[j], ".") && items[j + 1].Kind == 'i') j += 2;
                if (j < items.Count && items[j].Kind == 'g' && items[j].Open == "(") j++;
                return j;
            }
            return i;
        }

        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "select", "from", "where", "and", "or", "not", "when", "then", "else", "end", "on", "as", "join", "left", "right", "inner", "outer", "group", "by", "order", "having", "union", "all", "between", "in", "is", "like", "set", "values", "into", "insert", "update", "delete", "null", "distinct", "case", "limit", "asc", "desc", "exists" };
        static bool IsKeyword(string s) => Keywords.Contains(s);

        static string Join(List<Tok> toks)
        {
            var sb = new StringBuilder();
            Append(sb, toks);
            return sb.ToString().Trim();
        }

        static void Append(StringBuilder sb, List<Tok> toks)
        {
            Tok prev = null;
            foreach (var t in toks)
            {
                bool noSpace = prev != null && (Is(prev, ".") || Is(t, ".") || Is(t, ",") || Is(t, ";") || (t.Kind == 'g' && t.Open == "(" && prev.Kind == 'i' && (!IsKeyword(prev.Text) || Is(prev, "left") || Is(prev, "right"))));
                if (prev != null && !noSpace) sb.Append(' ');
                if (t.Kind == 'g')
                {
                    sb.Append(t.Open);
                    if (t.Open != "(") sb.Append(' ');
                    Append(sb, t.Items);
                    if (t.Close != ")") sb.Append(' ');
                    sb.Append(t.Close);
                }
                else sb.Append(t.Text);
                prev = t;
            }
        }
    }
}
