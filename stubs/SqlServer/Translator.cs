// Stand-in for Microsoft SQL Server (which can't run here): it speaks TDS and hands the SQL on to PostgreSQL.
// This file turns the T-SQL the program sends into PostgreSQL statements. String literals, quoted
// identifiers, comments and dollar-quoted bodies are copied as they are; only the constructs listed in
// db-contract.md §2 are rewritten, everything else passes through untouched.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Splits a T-SQL batch into statements and rewrites a subset of T-SQL into PostgreSQL text.
/// DECLAREd variables become inlined CAST expressions and sp_executesql parameters become $n
/// placeholders. Unlike SQL Server, anything outside that subset goes to PostgreSQL unchanged, so
/// PostgreSQL's own grammar accepts or refuses it.
/// </summary>
enum TK { Space, Comment, Str, Dollar, QIdent, Word, Var, Num, Op, LParen, RParen, Comma, Semi, Dot }

sealed class Tok
{
    public TK Kind;
    public string Text;     // text to emit (a [bracket] name is already rewritten)
    public string Raw;      // original text (a [bracket] name: its unescaped content)
    public Tok(TK k, string text, string raw = null) { Kind = k; Text = text; Raw = raw ?? text; }
    public bool Is(string word) => Kind == TK.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == TK.Op && Text == op;
    public override string ToString() => Kind + ":" + Text;
}

/// <summary>One statement to run: SQL text (with $n parameters) or a switch of database.</summary>
sealed class Stmt
{
    public string Sql;
    public string UseDatabase;                    // set for "USE db"
    public bool UsesSysDatabases;                 // needs the case-insensitive collation in pg_temp
    public List<string> ParamNames = new();       // $1.. in order: the sp_executesql parameter names
    public override string ToString() => UseDatabase != null ? "USE " + UseDatabase : Sql;
}

sealed class Translator
{
    public const string CiCollation = "pg_temp.lotus_ci";

    static readonly HashSet<string> Reserved = new(StringComparer.OrdinalIgnoreCase)
    {
        "all","analyse","analyze","and","any","array","as","asc","asymmetric","both","case","cast","check","collate",
        "column","constraint","create","current_catalog","current_date","current_role","current_time",
        "current_timestamp","current_user","default","deferrable","desc","distinct","do","else","end","except",
        "false","fetch","for","foreign","from","grant","group","having","in","initially","intersect","into",
        "lateral","leading","limit","localtime","localtimestamp","not","null","offset","on","only","or","order",
        "placing","primary","references","returning","select","session_user","some","symmetric","table","then",
        "to","trailing","true","union","unique","user","using","variadic","when","where","window","with",
        "authorization","binary","collation","concurrently","cross","current_schema","freeze","full","ilike",
        "inner","is","isnull","join","left","like","natural","notnull","outer","overlaps","right","similar",
        "tablesample","verbose"
    };
    // A string literal right after one of these is a typed literal (date '...'), not a string operand.
    static readonly HashSet<string> TypeWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "interval","date","time","timestamp","timestamptz","timetz","json","jsonb","uuid","numeric","decimal","int",
        "int2","int4","int8","integer","bigint","smallint","real","float","float4","float8","precision","boolean",
        "bool","inet","cidr","money","bytea","point","xml","bit","varbit","macaddr"
    };
    static readonly HashSet<string> StringFuncs = new(StringComparer.OrdinalIgnoreCase)
    {
        "datename","ltrim","rtrim","trim","upper","lower","substring","left","right","replace","replicate",
        "concat","str","char","nchar","space","reverse","stuff","format","to_char","quotename","newid"
    };
    // Words that end a T-SQL "SET @v = expr" without a semicolon.
    static readonly HashSet<string> StmtWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "select","set","declare","insert","update","delete","if","else","while","begin","exec","execute","print",
        "return","use","create","alter","drop","with","truncate","merge","open","close","fetch","deallocate",
        "raiserror","throw","goto","waitfor","grant","revoke"
    };
    /// <summary>
    /// These SET options are dropped from the translated batch and never reach PostgreSQL, whereas
    /// SQL Server applies each one to the session.
    /// </summary>
    static readonly HashSet<string> IgnoredSetOptions = new(StringComparer.OrdinalIgnoreCase)
    {
        "nocount","ansi_nulls","quoted_identifier","ansi_padding","ansi_warnings","arithabort",
        "concat_null_yields_null","numeric_roundabort","xact_abort","ansi_null_dflt_on","implicit_transactions",
        "dateformat","datefirst","language","textsize","lock_timeout","deadlock_priority","fmtonly"
    };
    // After FROM sysdatabases: these words mean "no alias follows".
    static readonly HashSet<string> ClauseWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "where","order","group","having","limit","union","join","inner","left","right","full","cross","on",
        "except","intersect","offset","fetch","for","window","natural","using"
    };

    sealed class Var { public string PgType; public string Value; public bool IsString; }

    readonly List<Tok> t;
    readonly int[] match;
    readonly Dictionary<string, Var> vars = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, bool> queryParams;   // sp_executesql parameter name (with @) -> is a string
    readonly string maintenanceDb;
    bool stringish;          // the last emitted operand is a string expression
    Stmt cur = new();

    Translator(string sql, Dictionary<string, bool> queryParams, string maintenanceDb)
    {
        t = Tokenize(sql);
        match = new int[t.Count];
        var stack = new Stack<int>();
        for (int i = 0; i < t.Count; i++)
        {
            match[i] = -1;
            if (t[i].Kind == TK.LParen) stack.Push(i);
            else if (t[i].Kind == TK.RParen && stack.Count > 0) { int o = stack.Pop(); match[o] = i; match[i] = o; }
        }
        this.queryParams = queryParams ?? new(StringComparer.OrdinalIgnoreCase);
        this.maintenanceDb = maintenanceDb;
    }

    /// <summary>Splits a batch into PostgreSQL statements, translating T-SQL on the way.</summary>
    public static List<Stmt> Translate(string sql, string maintenanceDb, Dictionary<string, bool> queryParams = null)
        => new Translator(sql, queryParams, maintenanceDb).Run();

    // ------------------------------------------------------------------ tokenizer
    static bool IdStart(char c) => char.IsLetter(c) || c == '_' || c > 127;
    static bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c > 127;
    const string OpChars = "+-*/<>=~!@#%^&|`?";

    public static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        int i = 0, n = s.Length;
        Tok Prev() => list.Count > 0 ? list[^1] : null;
        Tok PrevSig() { for (int k = list.Count - 1; k >= 0; k--) if (list[k].Kind is not (TK.Space or TK.Comment)) return list[k]; return null; }
        while (i < n)
        {
            char c = s[i];
            int st = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < n && char.IsWhiteSpace(s[i])) i++;
                list.Add(new Tok(TK.Space, s[st..i]));
            }
            else if (c == '-' && i + 1 < n && s[i + 1] == '-')
            {
                while (i < n && s[i] != '\n') i++;
                list.Add(new Tok(TK.Comment, s[st..i]));
            }
            else if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                while (i < n)
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                    else i++;
                }
                list.Add(new Tok(TK.Comment, s[st..i]));
            }
            else if (c == '\'')
            {
                var p = Prev();
                bool escapes = p != null && p.Kind == TK.Word && (p.Text == "E" || p.Text == "e");
                i++;
                while (i < n)
                {
                    if (escapes && s[i] == '\\') { i += 2; continue; }
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { i += 2; continue; } i++; break; }
                    i++;
                }
                list.Add(new Tok(TK.Str, s[st..Math.Min(i, n)]));
            }
            else if (c == '"')
            {
                i++;
                while (i < n) { if (s[i] == '"') { if (i + 1 < n && s[i + 1] == '"') { i += 2; continue; } i++; break; } i++; }
                list.Add(new Tok(TK.QIdent, s[st..Math.Min(i, n)]));
            }
            else if (c == '$')
            {
                if (i + 1 < n && char.IsDigit(s[i + 1]))
                {
                    i++; while (i < n && char.IsDigit(s[i])) i++;
                    list.Add(new Tok(TK.Word, s[st..i]));
                    continue;
                }
                int j = i + 1;
                if (j < n && IdStart(s[j])) { j++; while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] > 127)) j++; }
                if (j < n && s[j] == '$')
                {
                    string tag = s[i..(j + 1)];
                    int end = s.IndexOf(tag, j + 1, StringComparison.Ordinal);
                    i = end < 0 ? n : end + tag.Length;
                    list.Add(new Tok(TK.Dollar, s[st..i]));
                }
                else { i++; list.Add(new Tok(TK.Op, "$")); }
            }
            else if (c == '[')
            {
                var p = Prev();
                var ps = PrevSig();
                bool subscript = p != null && (p.Kind is TK.QIdent or TK.RParen || p.IsOp("]") || (p.Kind == TK.Word && !Reserved.Contains(p.Text) && !StmtWords.Contains(p.Text)));
                if (ps != null && ps.Is("array")) subscript = true;
                string content = null; int j = i + 1;
                if (!subscript)
                {
                    var sb = new StringBuilder();
                    while (j < n)
                    {
                        if (s[j] == ']') { if (j + 1 < n && s[j + 1] == ']') { sb.Append(']'); j += 2; continue; } break; }
                        if (s[j] == '\n' || s[j] == '[' || s[j] == '\'') { sb = null; break; }
                        sb.Append(s[j]); j++;
                    }
                    if (sb != null && j < n && sb.Length > 0 && !char.IsDigit(sb[0]) && sb[0] != '-' && sb[0] != ' ' && sb[0] != '$')
                        content = sb.ToString();
                }
                if (content == null) { i++; list.Add(new Tok(TK.Op, "[")); continue; }
                i = j + 1;
                string lower = content.ToLowerInvariant();
                bool simple = IdStart(lower[0]) && lower.All(ch => IdChar(ch) && ch != '$') && !Reserved.Contains(lower);
                if (p != null && p.Kind is TK.Word or TK.Num or TK.QIdent) list.Add(new Tok(TK.Space, " "));   // select[a] -> select a
                // A bracketed name is lowercased, so [MyTable] is created and returned as mytable,
                // whereas SQL Server keeps the case as written.
                list.Add(simple ? new Tok(TK.Word, lower, content) : new Tok(TK.QIdent, "\"" + lower.Replace("\"", "\"\"") + "\"", content));
                if (i < n && (IdChar(s[i]) || s[i] == '"')) list.Add(new Tok(TK.Space, " "));
            }
            else if (c == ']') { i++; list.Add(new Tok(TK.Op, "]")); }
            else if (c == '@' && i + 1 < n && (IdStart(s[i + 1]) || s[i + 1] == '@'))
            {
                i++; if (s[i] == '@') i++;
                while (i < n && (IdChar(s[i]) || s[i] == '#')) i++;
                list.Add(new Tok(TK.Var, s[st..i]));
            }
            else if (IdStart(c))
            {
                while (i < n && IdChar(s[i])) i++;
                list.Add(new Tok(TK.Word, s[st..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && char.IsDigit(s[i])) i++;
                if (i < n && s[i] == '.' && !(i + 1 < n && s[i + 1] == '.')) { i++; while (i < n && char.IsDigit(s[i])) i++; }
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                list.Add(new Tok(TK.Num, s[st..i]));
            }
            else if (c == '(') { i++; list.Add(new Tok(TK.LParen, "(")); }
            else if (c == ')') { i++; list.Add(new Tok(TK.RParen, ")")); }
            else if (c == ',') { i++; list.Add(new Tok(TK.Comma, ",")); }
            else if (c == ';') { i++; list.Add(new Tok(TK.Semi, ";")); }
            else if (c == '.') { i++; list.Add(new Tok(TK.Dot, ".")); }
            else if (c == ':') { i++; if (i < n && (s[i] == ':' || s[i] == '=')) i++; list.Add(new Tok(TK.Op, s[st..i])); }
            else if (OpChars.IndexOf(c) >= 0)
            {
                while (i < n && OpChars.IndexOf(s[i]) >= 0)
                {
                    if (i > st && ((s[i] == '-' && i + 1 < n && s[i + 1] == '-') || (s[i] == '/' && i + 1 < n && s[i + 1] == '*'))) break;
                    if (i > st && s[i] == '@' && i + 1 < n && (IdStart(s[i + 1]) || s[i + 1] == '@')) break;   // "=@name": a T-SQL variable
                    i++;
                }
                // PostgreSQL's rule: an operator of several characters does not end in + or - unless it also holds ~!@#%^&|`?
                while (i - st > 1 && (s[i - 1] == '+' || s[i - 1] == '-') && s[st..i].IndexOfAny("~!@#%^&|`?".ToCharArray()) < 0) i--;
                list.Add(new Tok(TK.Op, s[st..i]));
            }
            else { i++; list.Add(new Tok(TK.Op, c.ToString())); }
        }
        return list;
    }

    // ------------------------------------------------------------------ statements
    int NextSig(int i, int end) { while (i < end && t[i].Kind is TK.Space or TK.Comment) i++; return i; }
    int PrevSig(int i) { i--; while (i >= 0 && t[i].Kind is TK.Space or TK.Comment) i--; return i; }
    Tok At(int i) => i >= 0 && i < t.Count ? t[i] : null;

    List<Stmt> Run()
    {
        var result = new List<Stmt>();
        var sb = new StringBuilder();
        bool significant = false;
        int n = t.Count, i = 0, atomic = 0, cases = 0;
        void Flush()
        {
            string sql = sb.ToString().Trim();
            if (significant && sql.Length > 0) { cur.Sql = sql; result.Add(cur); }
            cur = new Stmt(); sb.Clear(); significant = false; atomic = 0; cases = 0;
        }
        while (i < n)
        {
            var tk = t[i];
            if (!significant && tk.Kind == TK.Word)
            {
                int j = NextSig(i + 1, n);
                var nx = At(j);
                if (tk.Is("declare") && nx?.Kind == TK.Var) { i = ParseDeclare(j); sb.Clear(); continue; }
                if (tk.Is("set") && nx?.Kind == TK.Var) { i = ParseSet(j); sb.Clear(); continue; }
                if (tk.Is("set") && nx?.Kind == TK.Word && IgnoredSetOptions.Contains(nx.Text))
                {
                    int k = NextSig(j + 1, n);
                    i = At(k) is { Kind: TK.Word or TK.Num or TK.Str } ? k + 1 : j + 1;
                    sb.Clear();
                    continue;
                }
                if (tk.Is("use") && nx != null && nx.Kind is TK.Word or TK.QIdent)
                {
                    Flush();
                    string db = nx.Kind == TK.QIdent && nx.Raw == nx.Text ? nx.Text[1..^1].Replace("\"\"", "\"") : nx.Raw;
                    result.Add(new Stmt { UseDatabase = db });
                    i = j + 1;
                    continue;
                }
                if (tk.Is("create") && nx?.Is("database") == true)
                {
                    int k = NextSig(j + 1, n);
                    int m = NextSig(k + 1, n);
                    var name = At(k);
                    if (name != null && name.Kind is TK.Word or TK.QIdent && (At(m) == null || At(m).Kind == TK.Semi || At(m).Is("on") || At(m).Is("collate") || At(m).Is("containment")))
                    {
                        // Only the lowercased name is kept. The ON file specifications and the
                        // COLLATE and CONTAINMENT options that follow are skipped, where SQL
                        // Server would apply them.
                        sb.Append("CREATE DATABASE ").Append(name.Kind == TK.Word ? name.Text.ToLowerInvariant() : name.Text.ToLowerInvariant());
                        significant = true;
                        i = m;
                        int depth = 0;
                        while (i < n && !(depth == 0 && t[i].Kind == TK.Semi)) { if (t[i].Kind == TK.LParen) depth++; else if (t[i].Kind == TK.RParen) depth--; i++; }
                        continue;
                    }
                }
            }
            if (tk.Kind == TK.Semi && atomic == 0) { Flush(); i++; continue; }
            if (tk.Kind is not (TK.Space or TK.Comment)) significant = true;
            if (tk.Is("begin") && At(NextSig(i + 1, n))?.Is("atomic") == true) atomic++;
            else if (tk.Is("case")) cases++;
            else if (tk.Is("end")) { if (cases > 0) cases--; else if (atomic > 0) atomic--; }
            i = Emit(i, n, sb);
        }
        Flush();
        return result;
    }

    // DECLARE @a type [= value] [, @b type [= value]] ...
    int ParseDeclare(int i)
    {
        int n = t.Count;
        while (true)
        {
            var v = t[i];
            int j = NextSig(i + 1, n);
            if (At(j)?.Is("as") == true) j = NextSig(j + 1, n);
            int typeStart = j;
            if (At(j)?.Kind != TK.Word) return j;
            int k = NextSig(j + 1, n);
            int typeEnd = j + 1;
            if (At(k)?.Kind == TK.LParen && match[k] > 0) { typeEnd = match[k] + 1; k = NextSig(typeEnd, n); }
            string pgType = MapTypeTokens(typeStart, typeEnd);
            var var = new Var { PgType = pgType, IsString = IsStringType(pgType), Value = "CAST(NULL AS " + pgType + ")" };
            // No variable reaches PostgreSQL. Each use inlines the variable's current CAST
            // expression, so a value given by a subquery is evaluated again at every use, where
            // SQL Server evaluates it once when it is assigned.
            vars[v.Text] = var;
            if (At(k)?.IsOp("=") == true)
            {
                int end = ExprEnd(k + 1, true);
                var.Value = CastValue(Render(k + 1, end), pgType);
                k = NextSig(end, n);
            }
            if (At(k)?.Kind == TK.Comma && At(NextSig(k + 1, n))?.Kind == TK.Var) { i = NextSig(k + 1, n); continue; }
            return At(k)?.Kind == TK.Semi ? k + 1 : k;
        }
    }

    // SET @a = value
    int ParseSet(int i)
    {
        int n = t.Count;
        var v = t[i];
        int j = NextSig(i + 1, n);
        // Compound forms such as SET @a += 1, which SQL Server accepts, are refused here.
        if (At(j)?.IsOp("=") != true) throw new TranslateException("Only \"SET @variable = value\" is supported.");
        int end = ExprEnd(j + 1, false);
        string value = Render(j + 1, end);
        if (!vars.TryGetValue(v.Text, out var var)) throw new TranslateException($"Must declare the scalar variable \"{v.Text}\".");
        var.Value = CastValue(value, var.PgType);
        int k = NextSig(end, n);
        return At(k)?.Kind == TK.Semi ? k + 1 : end;
    }

    static string CastValue(string value, string pgType)
    {
        value = value.Trim();
        return "CAST(" + value + " AS " + pgType + ")";
    }

    // End of an expression written without a semicolon: the next statement keyword at depth 0.
    int ExprEnd(int i, bool stopAtComma)
    {
        int n = t.Count, cases = 0;
        while (i < n)
        {
            var tk = t[i];
            if (tk.Kind == TK.Semi || tk.Kind == TK.RParen) return i;
            if (stopAtComma && tk.Kind == TK.Comma) return i;
            if (tk.Kind == TK.LParen && match[i] > 0) { i = match[i] + 1; continue; }
            if (tk.Is("case")) cases++;
            else if (tk.Is("end") && cases > 0) cases--;
            else if (tk.Kind == TK.Word && cases == 0 && StmtWords.Contains(tk.Text) && PrevSig(i) >= 0) return i;
            i++;
        }
        return n;
    }

    string Render(int start, int end)
    {
        var sb = new StringBuilder();
        for (int i = start; i < end;) i = Emit(i, end, sb);
        return sb.ToString();
    }

    // ------------------------------------------------------------------ expressions
    int Emit(int i, int end, StringBuilder sb)
    {
        var tk = t[i];
        switch (tk.Kind)
        {
            case TK.Space:
            case TK.Comment:
                sb.Append(tk.Text);
                return i + 1;
            case TK.Str:
                sb.Append(tk.Text);
                stringish = LiteralIsString(i, end);
                return i + 1;
            case TK.Var:
                return EmitVar(i, sb);
            case TK.Op when tk.Text == "+":
                // A + next to a string operand becomes concatenation even when the other side is a
                // number. For example, 1 + '2' gives '12' here, where SQL Server converts the
                // string and gives 3.
                sb.Append(stringish || NextIsString(i + 1, end) ? "||" : "+");
                stringish = false;
                return i + 1;
            case TK.LParen when match[i] > i && match[i] < end:
            {
                int k = match[i];
                sb.Append('(').Append(Render(i + 1, k)).Append(')');
                stringish = false;
                return k + 1;
            }
            case TK.Word:
                return EmitWord(i, end, sb);
            default:
                sb.Append(tk.Text);
                stringish = false;
                return i + 1;
        }
    }

    int EmitVar(int i, StringBuilder sb)
    {
        var tk = t[i];
        string lw = tk.Text.ToLowerInvariant();
        if (vars.TryGetValue(tk.Text, out var v)) { sb.Append(v.Value); stringish = v.IsString; return i + 1; }
        if (queryParams.TryGetValue(tk.Text, out bool isStr))
        {
            int idx = cur.ParamNames.FindIndex(p => string.Equals(p, tk.Text, StringComparison.OrdinalIgnoreCase));
            if (idx < 0) { cur.ParamNames.Add(tk.Text); idx = cur.ParamNames.Count - 1; }
            sb.Append('$').Append(idx + 1);
            stringish = isStr;
            return i + 1;
        }
        // @@TRANCOUNT is always 0 here, where SQL Server counts the open transactions, and
        // @@VERSION reports PostgreSQL's version string.
        string rep = lw switch
        {
            "@@version" => "version()",
            "@@identity" => "lastval()",
            "@@spid" => "pg_backend_pid()",
            "@@trancount" => "0",
            _ => null
        };
        sb.Append(rep ?? tk.Text);          // unknown: as written (PostgreSQL's @ operators, e.g. a <@b)
        stringish = false;
        return i + 1;
    }

    int EmitWord(int i, int end, StringBuilder sb)
    {
        var tk = t[i];
        string lw = tk.Text.ToLowerInvariant();
        int j = NextSig(i + 1, end);
        var nx = j < end ? t[j] : null;
        var prev = At(PrevSig(i));
        bool afterDot = prev?.Kind == TK.Dot;

        // N'unicode' -> 'unicode'
        if (lw == "n" && i + 1 < end && t[i + 1].Kind == TK.Str)
        {
            sb.Append(t[i + 1].Text);
            stringish = true;
            return i + 2;
        }
        // master.dbo.sysdatabases / master..sysdatabases / dbo.sysdatabases / sysdatabases
        if (!afterDot && (lw == "master" || lw == "dbo") && nx?.Kind == TK.Dot)
        {
            int k = NextSig(j + 1, end);
            if (lw == "master" && At(k)?.Is("dbo") == true && At(NextSig(k + 1, end))?.Kind == TK.Dot) k = NextSig(NextSig(k + 1, end) + 1, end);
            else if (lw == "master" && At(k)?.Kind == TK.Dot) k = NextSig(k + 1, end);
            if (k < end && t[k].Is("sysdatabases")) return EmitSysDatabases(k, end, sb);
        }
        if (!afterDot && lw == "sysdatabases") return EmitSysDatabases(i, end, sb);
        // [dbo]. / dbo. schema prefix dropped; db.dbo.name -> name
        if (!afterDot && lw == "dbo" && nx?.Kind == TK.Dot) return NextSig(j + 1, end);
        if (!afterDot && nx?.Kind == TK.Dot)
        {
            int k = NextSig(j + 1, end);
            if (At(k)?.Is("dbo") == true && At(NextSig(k + 1, end))?.Kind == TK.Dot) return NextSig(NextSig(k + 1, end) + 1, end);
        }
        if (nx?.Kind == TK.LParen && match[j] > j && match[j] < end && !afterDot)
        {
            int close = match[j];
            var args = SplitArgs(j + 1, close);
            string done = null;
            bool str = false;
            switch (lw)
            {
                // A third CONVERT argument, the style, is ignored, so dates and numbers take
                // PostgreSQL's default text forms rather than the style SQL Server would apply.
                case "convert" when args.Count >= 2 && IsTypeSpec(args[0]):
                {
                    string type = MapTypeTokens(args[0].s, args[0].e);
                    done = "CAST(" + Render(args[1].s, args[1].e).Trim() + " AS " + type + ")";
                    str = IsStringType(type);
                    break;
                }
                case "cast":
                {
                    int asAt = FindTopLevelAs(j + 1, close);
                    if (asAt < 0) break;
                    string type = MapTypeTokens(NextSig(asAt + 1, close), close);
                    done = "CAST(" + Render(j + 1, asAt).Trim() + " AS " + type + ")";
                    str = IsStringType(type);
                    break;
                }
                case "datename" when args.Count == 2:
                {
                    string part = Render(args[0].s, args[0].e).Trim().Trim('\'').ToLowerInvariant();
                    string x = "CAST(" + Render(args[1].s, args[1].e).Trim() + " AS timestamp)";
                    // The week part counts seven-day blocks from January 1, unlike SQL Server's
                    // weeks, which start on Sunday.
                    string fmt = part switch
                    {
                        "day" or "dd" or "d" => "FMDD",
                        "month" or "mm" or "m" => "FMMonth",
                        "year" or "yy" or "yyyy" => "FMYYYY",
                        "weekday" or "dw" or "w" => "FMDay",
                        "quarter" or "qq" or "q" => "Q",
                        "dayofyear" or "dy" or "y" => "FMDDD",
                        "week" or "wk" or "ww" => "FMWW",
                        "hour" or "hh" => "FMHH24",
                        "minute" or "mi" or "n" => "FMMI",
                        "second" or "ss" or "s" => "FMSS",
                        _ => throw new TranslateException($"DATENAME part '{part}' is not supported.")
                    };
                    done = "to_char(" + x + ", '" + fmt + "')";
                    str = true;
                    break;
                }
                case "datepart" when args.Count == 2:
                {
                    string part = Render(args[0].s, args[0].e).Trim().Trim('\'').ToLowerInvariant();
                    // The weekday part uses ISO numbering (Monday 1 to Sunday 7) and the week part
                    // uses the ISO week. SQL Server's dw depends on DATEFIRST (Sunday is 1 by
                    // default in us_english), and its wk counts weeks from January 1.
                    string field = part switch
                    {
                        "day" or "dd" or "d" => "day", "month" or "mm" or "m" => "month", "year" or "yy" or "yyyy" => "year",
                        "weekday" or "dw" or "w" => "isodow", "quarter" or "qq" or "q" => "quarter", "dayofyear" or "dy" or "y" => "doy",
                        "week" or "wk" or "ww" => "week", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
                        "second" or "ss" or "s" => "second",
                        _ => throw new TranslateException($"DATEPART part '{part}' is not supported.")
                    };
                    done = "CAST(extract(" + field + " from CAST(" + Render(args[1].s, args[1].e).Trim() + " AS timestamp)) AS integer)";
                    break;
                }
                // PostgreSQL's localtimestamp is the start time of the current transaction, so
                // repeated GETDATE() calls in one transaction return the same value, unlike SQL
                // Server.
                case "getdate" or "sysdatetime" when args.Count == 0: done = "localtimestamp"; break;
                case "getutcdate" or "sysutcdatetime" when args.Count == 0: done = "(now() at time zone 'utc')"; break;
                // lastval() is the last sequence value taken anywhere in the session, not limited
                // to the current scope as SCOPE_IDENTITY is. PostgreSQL raises an error when no
                // value has been taken, where SQL Server returns NULL; the same holds for
                // @@IDENTITY above.
                case "scope_identity" when args.Count == 0: done = "lastval()"; break;
                // PostgreSQL's length() counts trailing spaces, which SQL Server's LEN leaves out:
                // LEN('ab  ') is 2 there and 4 here.
                case "len" when args.Count == 1: done = "length(CAST(" + Render(args[0].s, args[0].e).Trim() + " AS text))"; break;
                case "isnull" when args.Count == 2:
                    done = "coalesce(" + Render(args[0].s, args[0].e).Trim() + ", " + Render(args[1].s, args[1].e).Trim() + ")"; break;
            }
            if (done != null) { sb.Append(done); stringish = str; return close + 1; }
            // any other call: name as written, arguments translated
            for (int k = i; k < j; k++) sb.Append(t[k].Text);
            sb.Append('(').Append(Render(j + 1, close)).Append(')');
            stringish = StringFuncs.Contains(lw);
            return close + 1;
        }
        sb.Append(tk.Text);
        stringish = false;
        return i + 1;
    }

    int EmitSysDatabases(int k, int end, StringBuilder sb)
    {
        cur.UsesSysDatabases = true;
        // The replacement has only name and dbid columns, fewer than SQL Server's sysdatabases,
        // and the maintenance database appears as master.
        sb.Append("(SELECT CAST(CASE WHEN datname = '").Append(maintenanceDb.Replace("'", "''"))
          .Append("' THEN 'master' ELSE datname END AS text) COLLATE ").Append(CiCollation)
          .Append(" AS name, CAST(oid AS integer) AS dbid FROM pg_database WHERE datallowconn)");
        var nx = At(NextSig(k + 1, end));
        bool hasAlias = nx != null && ((nx.Kind == TK.Word && !ClauseWords.Contains(nx.Text)) || nx.Kind == TK.QIdent);
        if (!hasAlias) sb.Append(" AS sysdatabases");
        stringish = false;
        return k + 1;
    }

    List<(int s, int e)> SplitArgs(int s, int e)
    {
        var list = new List<(int, int)>();
        if (NextSig(s, e) >= e) return list;
        int st = s;
        for (int i = s; i < e; i++)
        {
            if (t[i].Kind == TK.LParen && match[i] > i) { i = match[i]; continue; }
            if (t[i].Kind == TK.Comma) { list.Add((st, i)); st = i + 1; }
        }
        list.Add((st, e));
        return list;
    }

    int FindTopLevelAs(int s, int e)
    {
        int found = -1;
        for (int i = s; i < e; i++)
        {
            if (t[i].Kind == TK.LParen && match[i] > i) { i = match[i]; continue; }
            if (t[i].Is("as")) found = i;
        }
        return found;
    }

    bool IsTypeSpec((int s, int e) a)
    {
        int i = NextSig(a.s, a.e);
        if (i >= a.e || t[i].Kind != TK.Word) return false;
        int j = NextSig(i + 1, a.e);
        if (j < a.e && t[j].Kind == TK.Word) j = NextSig(j + 1, a.e);    // double precision, character varying
        if (j < a.e && t[j].Kind == TK.LParen && match[j] > j) j = NextSig(match[j] + 1, a.e);
        return j >= a.e && MapType(t[i].Text.ToLowerInvariant(), null, out _) != null;
    }

    /// <summary>T-SQL type name (with its arguments) to a PostgreSQL type.</summary>
    string MapTypeTokens(int s, int e)
    {
        s = NextSig(s, e);
        var words = new List<string>();
        string args = null, array = "";
        for (int i = s; i < e; i++)
        {
            if (t[i].Kind == TK.Word) words.Add(t[i].Text);
            else if (t[i].Kind == TK.LParen && match[i] > i && array == "") { args = Render(i + 1, match[i]).Replace(" ", ""); i = match[i]; }
            else if (t[i].IsOp("[")) array += "[]";
            else if (t[i].Kind is TK.Space or TK.Comment || t[i].IsOp("]")) { }
            else return Render(s, e).Trim();          // schema-qualified or unusual: as written
        }
        string mapped = words.Count == 0 ? null : MapType(string.Join(" ", words).ToLowerInvariant(), args, out _);
        return mapped == null ? Render(s, e).Trim() : mapped + array;
    }

    static string MapType(string name, string args, out bool known)
    {
        known = true;
        bool max = args != null && args.Equals("max", StringComparison.OrdinalIgnoreCase);
        string withArgs(string b) => args != null && !max && !args.Contains("[]") ? b + "(" + args + ")" : b;
        switch (name)
        {
            case "bit": return "boolean";
            case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
            case "datetimeoffset": return "timestamptz";
            case "date": return "date";
            case "time": return "time";
            // tinyint becomes smallint, so values outside 0 to 255, which SQL Server rejects, are
            // stored.
            case "tinyint": case "smallint": return "smallint";
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // A varchar with no length stays unlimited here, where SQL Server takes varchar(1) in
            // a declaration and varchar(30) in CAST or CONVERT.
            case "nvarchar": case "varchar": case "character varying": case "sysname": return withArgs("varchar");
            case "nchar": case "char": case "character": return args == null ? "char" : withArgs("char");
            case "ntext": case "text": return "text";
            case "decimal": case "numeric": case "dec": return withArgs("numeric");
            case "money": case "smallmoney": return "numeric(19,4)";
            case "float": return args != null && int.TryParse(args, out int p) && p <= 24 ? "real" : "double precision";
            case "real": return "real";
            case "double precision": return "double precision";
            case "uniqueidentifier": case "uuid": return "uuid";
            case "varbinary": case "binary": case "image": case "bytea": return "bytea";
            case "xml": return "xml";
            // sql_variant becomes text, so a value loses its base type.
            case "sql_variant": return "text";
            case "boolean": case "bool": return "boolean";
            case "timestamp": case "timestamptz": case "interval": case "json": case "jsonb": return withArgs(name);
        }
        known = false;
        return null;
    }

    static bool IsStringType(string pg) =>
        pg.StartsWith("varchar") || pg.StartsWith("char") || pg == "text" || pg.StartsWith("character");

    bool LiteralIsString(int i, int end)
    {
        var p = At(PrevSig(i));
        if (p != null && p.Kind == TK.Word && TypeWords.Contains(p.Text)) return false;
        var nx = At(NextSig(i + 1, end));
        return !(nx != null && nx.IsOp("::"));
    }

    bool NextIsString(int i, int end)
    {
        int j = NextSig(i, end);
        if (j >= end) return false;
        var tk = t[j];
        if (tk.Kind == TK.Str) return LiteralIsString(j, end);
        if (tk.Kind == TK.Var)
            return vars.TryGetValue(tk.Text, out var v) ? v.IsString : queryParams.TryGetValue(tk.Text, out bool s) && s;
        if (tk.Kind != TK.Word) return false;
        if (tk.Text is "N" or "n" && j + 1 < end && t[j + 1].Kind == TK.Str) return true;
        int k = NextSig(j + 1, end);
        if (k >= end || t[k].Kind != TK.LParen || match[k] < k) return false;
        if (StringFuncs.Contains(tk.Text)) return true;
        if (tk.Is("convert"))
        {
            var args = SplitArgs(k + 1, match[k]);
            return args.Count >= 2 && IsTypeSpec(args[0]) && IsStringType(MapTypeTokens(args[0].s, args[0].e));
        }
        if (tk.Is("cast"))
        {
            int asAt = FindTopLevelAs(k + 1, match[k]);
            return asAt > 0 && IsStringType(MapTypeTokens(asAt + 1, match[k]));
        }
        return false;
    }
}

sealed class TranslateException : Exception
{
    public TranslateException(string message) : base(message) { }
}
