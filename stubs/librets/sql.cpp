// Stand-in for the native RETS client library (see librets_stub.h): SqlMetadata (the director
// class a C# subclass answers through a callback), its Ptr holder, and the SQL to DMQL compiler
// behind SqlToDmqlCompilerPtr.sqlToDmql, written from the binding's callers and the public RETS
// DMQL rules.
//
// Statements read (keywords in any case, ';' at the end allowed):
//   SELECT *|COUNT(*)|col, ... FROM data:<Resource>:<Class> [WHERE cond] [LIMIT n] [OFFSET m]
//   SELECT * FROM lookup:<Resource>:<Lookup>
//   SELECT * FROM lookup_columns:<Resource>:<Class>
//   SELECT * FROM object:<Type>:<Resource> WHERE object_key = '...' [AND object_id = n|IN (...)]
// cond: col = v, col <> v, col >= v, col <= v, col [NOT] BETWEEN a AND b, col [NOT] IN (a, ...),
// col [NOT] LIKE 'ab%', joined by AND, OR, NOT and parentheses; v a 'string' or a number.
// DMQL written: (F=v) (F=v+) (F=v-) (F=a-b) (F=a,b) (F=ab*), ',' for AND, '|' for OR, '~' for
// NOT. For = and IN, a column the metadata marks as a lookup is written (F=|v) / (F=|a,b).
// The table the metadata is asked about is "<Resource>:<Class>" of the data: source, e.g.
// IsLookupColumn("Property:RES", "Status"). LIMIT and OFFSET are kept as the SQL gives them.
// SQL that cannot be read sets an ApplicationException pending naming the fault and its position;
// the compiler then keeps its previous queries.
#include <cctype>
#include <cstdlib>

#include "stub_util.h"

namespace stub {
namespace {

struct Token {
    enum Kind { END, IDENT, NUMBER, STRING, SYMBOL } kind;
    std::string text;
    size_t pos;  // 1-based column in the SQL
};

struct SqlError {
    std::string message;
};

std::vector<Token> Tokenize(const std::string &sql) {
    std::vector<Token> tokens;
    size_t i = 0, n = sql.size();
    while (true) {
        while (i < n && std::isspace(static_cast<unsigned char>(sql[i]))) ++i;
        Token token{Token::END, "", i + 1};
        if (i >= n) {
            tokens.push_back(token);
            return tokens;
        }
        char c = sql[i];
        if (std::isalpha(static_cast<unsigned char>(c)) || c == '_') {
            token.kind = Token::IDENT;
            while (i < n && (std::isalnum(static_cast<unsigned char>(sql[i])) || sql[i] == '_'))
                token.text += sql[i++];
        } else if (std::isdigit(static_cast<unsigned char>(c))) {
            token.kind = Token::NUMBER;
            while (i < n && (std::isdigit(static_cast<unsigned char>(sql[i])) || sql[i] == '.'))
                token.text += sql[i++];
        } else if (c == '\'') {
            token.kind = Token::STRING;
            for (++i;; ++i) {
                if (i >= n) throw SqlError{"unterminated string at " + std::to_string(token.pos)};
                if (sql[i] == '\'') {
                    if (i + 1 < n && sql[i + 1] == '\'') {
                        token.text += sql[++i];
                        continue;
                    }
                    ++i;
                    break;
                }
                token.text += sql[i];
            }
        } else if (std::strchr("(),*:;=-", c)) {
            token.kind = Token::SYMBOL;
            token.text = sql.substr(i++, 1);
        } else if (c == '<' || c == '>') {
            token.kind = Token::SYMBOL;
            token.text = sql.substr(i++, 1);
            if (i < n && (sql[i] == '=' || (c == '<' && sql[i] == '>'))) token.text += sql[i++];
        } else {
            throw SqlError{std::string("unexpected character '") + c + "' at " +
                           std::to_string(token.pos)};
        }
        tokens.push_back(token);
    }
}

// A WHERE condition: AND/OR with two or more children, NOT with one, or a predicate on a column.
struct Node {
    enum Kind { AND, OR, NOT, PREDICATE } kind;
    std::vector<Node> children;
    std::string column, op;  // op: "=", ">=", "<=", "BETWEEN", "IN", "LIKE"
    std::vector<Token> values;
};

bool Plain(const std::string &value) {
    if (value.empty()) return false;
    for (char c : value)
        if (!std::isalnum(static_cast<unsigned char>(c)) && !std::strchr("_.:/-", c)) return false;
    return true;
}

// A DMQL value: numbers and plain words as written, other strings in double quotes.
std::string Value(const Token &token) {
    if (token.kind == Token::NUMBER || Plain(token.text)) return token.text;
    std::string quoted = "\"";
    for (char c : token.text) quoted += c == '"' ? std::string("\"\"") : std::string(1, c);
    return quoted + "\"";
}

class Parser {
public:
    Parser(const std::string &sql, SqlMetadata *metadata) : tokens(Tokenize(sql)), metadata(metadata) {}

    int Parse(SqlToDmqlCompiler *compiler) {
        Expect("SELECT");
        bool count = false;
        std::vector<std::string> fields;
        if (Accept("*")) {
        } else if (Keyword("COUNT")) {
            Next();
            Expect("(");
            Expect("*");
            Expect(")");
            count = true;
        } else {
            do fields.push_back(Name("a column")); while (Accept(","));
        }
        Expect("FROM");
        size_t sourcePos = Peek().pos;
        std::string kind = Name("a source"), first, second;
        Expect(":");
        first = Part();
        Expect(":");
        second = Part();
        for (char &c : kind) c = static_cast<char>(std::tolower(static_cast<unsigned char>(c)));
        if (kind == "data") {
            table = first + ":" + second;
        } else if (kind != "lookup" && kind != "lookup_columns" && kind != "object") {
            Fail("unknown source '" + kind + "' (data, lookup, lookup_columns or object)", sourcePos);
        }
        bool hasWhere = false;
        Node where{Node::AND, {}, "", "", {}};
        if (Keyword("WHERE")) {
            if (kind == "lookup" || kind == "lookup_columns") Fail("a " + kind + ": source takes no WHERE");
            Next();
            where = Condition();
            hasWhere = true;
        }
        int limit = 0, offset = 0;
        if (Keyword("LIMIT")) {
            Next();
            limit = Count();
        }
        if (Keyword("OFFSET")) {
            Next();
            offset = Count();
        }
        Accept(";");
        if (Peek().kind != Token::END) Fail("unexpected " + Describe(Peek()));

        if (kind == "data") {
            DmqlQuery *query = new DmqlQuery;
            query->resource = first;
            query->aClass = second;
            query->fields = fields;
            query->limit = limit;
            query->offset = offset;
            query->countType = count ? RECORD_COUNT_ONLY : NO_RECORD_COUNT;
            if (hasWhere) {
                query->criterion = new DmqlCriterion;
                int level;
                query->criterion->dmql = Dmql(where, level);
            }
            Commit(compiler, &compiler->dmqlQuery, query);
            return DMQL_QUERY;
        }
        if (kind == "lookup") {
            LookupQuery *query = new LookupQuery;
            query->resource = first;
            query->lookup = second;
            Commit(compiler, &compiler->lookupQuery, query);
            return LOOKUP_QUERY;
        }
        if (kind == "lookup_columns") {
            LookupColumnsQuery *query = new LookupColumnsQuery;
            query->resource = first;
            query->aClass = second;
            Commit(compiler, &compiler->lookupColumnsQuery, query);
            return LOOKUP_COLUMNS_QUERY;
        }
        GetObjectQuery *query = new GetObjectQuery;
        query->type = first;
        query->resource = second;
        if (hasWhere) ObjectCondition(where, query);
        if (query->objectKey.empty()) {
            Release(query);
            Fail("an object: source needs WHERE object_key = '...'", sourcePos);
        }
        Commit(compiler, &compiler->getObjectQuery, query);
        return GET_OBJECT_QUERY;
    }

private:
    std::vector<Token> tokens;
    size_t at = 0;
    SqlMetadata *metadata;
    std::string table;

    const Token &Peek() const { return tokens[at]; }
    const Token &Next() { return tokens[at < tokens.size() - 1 ? at++ : at]; }

    static std::string Describe(const Token &token) {
        if (token.kind == Token::END) return "end of statement";
        return "'" + token.text + "' at " + std::to_string(token.pos);
    }

    [[noreturn]] void Fail(const std::string &message, size_t pos = 0) const {
        throw SqlError{pos ? message + " at " + std::to_string(pos) : message};
    }

    bool Keyword(const char *word) const {
        if (Peek().kind != Token::IDENT || Peek().text.size() != std::strlen(word)) return false;
        for (size_t i = 0; word[i]; ++i)
            if (std::toupper(static_cast<unsigned char>(Peek().text[i])) != word[i]) return false;
        return true;
    }

    // Takes a symbol or (upper-case) keyword when it comes next.
    bool Accept(const char *text) {
        bool match = std::isalpha(static_cast<unsigned char>(text[0]))
                         ? Keyword(text)
                         : Peek().kind == Token::SYMBOL && Peek().text == text;
        if (match) Next();
        return match;
    }

    void Expect(const char *text) {
        if (!Accept(text)) Fail(std::string("expected ") + text + " but found " + Describe(Peek()));
    }

    std::string Name(const char *what) {
        if (Peek().kind != Token::IDENT) Fail(std::string("expected ") + what + " but found " + Describe(Peek()));
        return Next().text;
    }

    std::string Part() {
        if (Peek().kind != Token::IDENT && Peek().kind != Token::NUMBER)
            Fail("expected a name in the source but found " + Describe(Peek()));
        return Next().text;
    }

    int Count() {
        const Token &token = Peek();
        if (token.kind != Token::NUMBER || token.text.find('.') != std::string::npos ||
            token.text.size() > 9)
            Fail("expected a whole number but found " + Describe(token));
        return std::atoi(Next().text.c_str());
    }

    Token Literal() {
        Token token = Peek();
        if (Accept("-")) {
            if (Peek().kind != Token::NUMBER) Fail("expected a number after '-' at " + std::to_string(token.pos));
            token.kind = Token::NUMBER;
            token.text = "-" + Next().text;
            return token;
        }
        if (token.kind != Token::STRING && token.kind != Token::NUMBER)
            Fail("expected a value but found " + Describe(token));
        Next();
        return token;
    }

    Node Condition() {
        Node left = Conjunction();
        if (!Keyword("OR")) return left;
        Node node{Node::OR, {left}, "", "", {}};
        while (Accept("OR")) node.children.push_back(Conjunction());
        return node;
    }

    Node Conjunction() {
        Node left = Negation();
        if (!Keyword("AND")) return left;
        Node node{Node::AND, {left}, "", "", {}};
        while (Accept("AND")) node.children.push_back(Negation());
        return node;
    }

    Node Negation() {
        if (Accept("NOT")) return Node{Node::NOT, {Negation()}, "", "", {}};
        if (Accept("(")) {
            Node inner = Condition();
            Expect(")");
            return inner;
        }
        return Predicate();
    }

    Node Predicate() {
        Node node{Node::PREDICATE, {}, Name("a column"), "", {}};
        bool negate = Accept("NOT");
        const Token &op = Peek();
        if (Accept("BETWEEN")) {
            node.op = "BETWEEN";
            node.values.push_back(Literal());
            Expect("AND");
            node.values.push_back(Literal());
        } else if (Accept("IN")) {
            node.op = "IN";
            Expect("(");
            do node.values.push_back(Literal()); while (Accept(","));
            Expect(")");
        } else if (Accept("LIKE")) {
            node.op = "LIKE";
            if (Peek().kind != Token::STRING) Fail("expected a pattern string but found " + Describe(Peek()));
            node.values.push_back(Next());
        } else if (!negate && op.kind == Token::SYMBOL &&
                   (op.text == "=" || op.text == "<>" || op.text == ">=" || op.text == "<=")) {
            node.op = op.text == "<>" ? "=" : op.text;
            negate = op.text == "<>";
            Next();
            node.values.push_back(Literal());
        } else if (!negate && op.kind == Token::SYMBOL && (op.text == ">" || op.text == "<")) {
            Fail("operator '" + op.text + "' has no DMQL form (use '" + op.text + "=')", op.pos);
        } else {
            Fail("expected a comparison after " + node.column + " but found " + Describe(op));
        }
        return negate ? Node{Node::NOT, {node}, "", "", {}} : node;
    }

    // The DMQL of node; level is 3 for a single term, 2 for an AND list, 1 for an OR list. A list
    // inside a list of the other kind is parenthesised (AND binds tighter, but stays explicit).
    std::string Dmql(const Node &node, int &level) {
        std::string text;
        int inner;
        switch (node.kind) {
        case Node::NOT:
            text = Dmql(node.children[0], inner);
            level = 3;
            return "~" + (inner < 3 ? "(" + text + ")" : text);
        case Node::AND:
        case Node::OR:
            level = node.kind == Node::AND ? 2 : 1;
            for (const Node &child : node.children) {
                std::string part = Dmql(child, inner);
                if (inner < 3 && inner != level) part = "(" + part + ")";
                text += (text.empty() ? "" : level == 2 ? "," : "|") + part;
            }
            return text;
        case Node::PREDICATE:
            break;
        }
        level = 3;
        const std::vector<Token> &values = node.values;
        if (node.op == ">=") return "(" + node.column + "=" + Value(values[0]) + "+)";
        if (node.op == "<=") return "(" + node.column + "=" + Value(values[0]) + "-)";
        if (node.op == "BETWEEN")
            return "(" + node.column + "=" + Value(values[0]) + "-" + Value(values[1]) + ")";
        if (node.op == "LIKE") {
            for (char c : values[0].text) text += c == '%' ? '*' : c == '_' ? '?' : c;
            return "(" + node.column + "=" + text + ")";
        }
        for (const Token &value : values) text += (text.empty() ? "" : ",") + Value(value);
        bool lookup = metadata && metadata->IsLookupColumn(table, node.column);
        return "(" + node.column + "=" + (lookup ? "|" : "") + text + ")";
    }

    void ObjectCondition(const Node &node, GetObjectQuery *query) {
        if (node.kind == Node::AND) {
            for (const Node &child : node.children) ObjectCondition(child, query);
            return;
        }
        if (node.kind == Node::PREDICATE && node.column == "object_key" && node.op == "=") {
            query->objectKey = node.values[0].text;
            return;
        }
        if (node.kind == Node::PREDICATE && node.column == "object_id" &&
            (node.op == "=" || node.op == "IN")) {
            for (const Token &value : node.values) query->objectIds.push_back(value.text);
            return;
        }
        Release(query);
        Fail("an object: source takes only object_key = '...' AND object_id = n or IN (...)");
    }

    // The statement was read: the compiler now hands out query, and no query of the other kinds.
    static void Commit(SqlToDmqlCompiler *compiler, Holder *holder, Object *query) {
        for (Holder *each : {&compiler->dmqlQuery, &compiler->lookupQuery,
                             &compiler->lookupColumnsQuery, &compiler->getObjectQuery})
            each->Reset(nullptr);
        holder->Reset(query);
        Release(query);
    }
};

SqlMetadata *HeldMetadata(Holder *holder) {
    return IsNull(holder, "SqlMetadataPtr") ? nullptr : static_cast<SqlMetadata *>(holder->object);
}

SqlToDmqlCompiler *HeldCompiler(Holder *holder) {
    return Held<SqlToDmqlCompiler>(holder, "SqlToDmqlCompilerPtr");
}

Holder *Share(Holder *holder, Holder SqlToDmqlCompiler::*query) {
    SqlToDmqlCompiler *compiler = HeldCompiler(holder);
    return compiler ? new Holder((compiler->*query).object) : nullptr;
}

}  // namespace

bool CompileSql(SqlToDmqlCompiler *compiler, const std::string &sql) {
    try {
        Parser parser(sql, static_cast<SqlMetadata *>(compiler->metadata.object));
        compiler->queryType = parser.Parse(compiler);
        return true;
    } catch (const SqlError &error) {
        SetPending(APPLICATION_EXCEPTION, "cannot compile SQL: " + error.message);
        return false;
    }
}

}  // namespace stub

using namespace stub;

// SqlMetadata: the base answers false; a connected C# override is called through the callback.
LIBRETS_API void *new_SqlMetadata() { return new SqlMetadata; }

// The owning C# wrapper goes away, and with it the delegate: later calls answer as the base.
LIBRETS_API void delete_SqlMetadata(SqlMetadata *self) {
    if (!self) return;
    self->isLookupColumn = nullptr;
    Release(self);
}

LIBRETS_API void SqlMetadata_director_connect(SqlMetadata *self, IsLookupColumnCallback callback) {
    if (!IsNull(self, "SqlMetadata")) self->isLookupColumn = callback;
}

LIBRETS_API unsigned SqlMetadata_IsLookupColumn(SqlMetadata *self, const char *tableName, const char *columnName) {
    if (IsNull(self, "SqlMetadata") || IsNull(tableName, "tableName") || IsNull(columnName, "columnName"))
        return 0;
    return self->IsLookupColumn(tableName, columnName);
}

HOLDER(SqlMetadata, Ptr)

LIBRETS_API unsigned SqlMetadataPtr_IsLookupColumn(Holder *self, const char *tableName, const char *columnName) {
    SqlMetadata *metadata = HeldMetadata(self);
    return metadata ? SqlMetadata_IsLookupColumn(metadata, tableName, columnName) : 0;
}

// SqlToDmqlCompiler consults the metadata that metadataPtr holds (none: no lookup columns).
LIBRETS_API void *new_SqlToDmqlCompiler(Holder *metadataPtr) {
    if (IsNull(metadataPtr, "metadata")) return nullptr;
    SqlToDmqlCompiler *compiler = new SqlToDmqlCompiler;
    compiler->metadata.Reset(metadataPtr->object);
    return compiler;
}

LIBRETS_API void delete_SqlToDmqlCompiler(SqlToDmqlCompiler *self) { Release(self); }

HOLDER(SqlToDmqlCompiler, Ptr)

LIBRETS_API int SqlToDmqlCompilerPtr_sqlToDmql(Holder *self, const char *sql) {
    SqlToDmqlCompiler *compiler = HeldCompiler(self);
    if (!compiler || IsNull(sql, "sql") || !CompileSql(compiler, sql)) return 0;
    return compiler->queryType;
}

// Each getter hands out a new holder sharing the compiler's query of that kind (empty when the
// last statement was of another kind).
LIBRETS_API void *SqlToDmqlCompilerPtr_GetDmqlQuery(Holder *self) {
    return Share(self, &SqlToDmqlCompiler::dmqlQuery);
}
LIBRETS_API void *SqlToDmqlCompilerPtr_GetLookupQuery(Holder *self) {
    return Share(self, &SqlToDmqlCompiler::lookupQuery);
}
LIBRETS_API void *SqlToDmqlCompilerPtr_GetLookupColumnsQuery(Holder *self) {
    return Share(self, &SqlToDmqlCompiler::lookupColumnsQuery);
}
LIBRETS_API void *SqlToDmqlCompilerPtr_GetGetObjectQuery(Holder *self) {
    return Share(self, &SqlToDmqlCompiler::getObjectQuery);
}
