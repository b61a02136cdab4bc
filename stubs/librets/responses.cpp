// Stand-in for the native RETS client library (see librets_stub.h): the responses of the login
// and logout transactions and the search result set, with their APtr holders. Nothing in this
// stand-in talks to a server, so nothing fills them: they read empty.
#include "stub_util.h"

using stub::Dup;
using stub::IsNull;
typedef std::vector<std::string> Strings;

namespace stub {

// The login response's fields, by name ("MemberName", "SearchUrl", ...).
struct LoginResponse : Object {
    std::map<std::string, std::string> fields;
};

struct LogoutResponse : Object {
    std::string billingInfo, logoutMessage;
    int connectTime = 0;
};

struct SearchResultSet : Object {
    std::vector<std::string> columns;
    std::vector<std::vector<std::string>> rows;
    int row = -1;  // the current row, set by HasNext
    int count = 0, encoding = 0, replyCode = 0;
    bool maxRows = false;
    std::string replyText;
};

}  // namespace stub

using stub::LoginResponse;
using stub::LogoutResponse;
using stub::SearchResultSet;

LIBRETS_API LoginResponse *new_LoginResponse() { return new LoginResponse(); }
LIBRETS_API void delete_LoginResponse(LoginResponse *response) { stub::Release(response); }

#define LOGIN_FIELD(Name)                                                                  \
    LIBRETS_API char *LoginResponse_Get##Name(LoginResponse *response) {                  \
        if (IsNull(response, "LoginResponse")) return nullptr;                            \
        auto found = response->fields.find(#Name);                                         \
        return Dup(found == response->fields.end() ? "" : found->second);                  \
    }
LOGIN_FIELD(MemberName)
LOGIN_FIELD(UserInfo)
LOGIN_FIELD(Broker)
LOGIN_FIELD(MetadataVersion)
LOGIN_FIELD(MetadataTimestamp)
LOGIN_FIELD(MinMetadataTimestamp)
LOGIN_FIELD(OfficeList)
LOGIN_FIELD(Balance)
LOGIN_FIELD(Timeout)
LOGIN_FIELD(PasswordExpire)
LOGIN_FIELD(ActionUrl)
LOGIN_FIELD(ChangePasswordUrl)
LOGIN_FIELD(GetObjectUrl)
LOGIN_FIELD(LoginUrl)
LOGIN_FIELD(LoginCompleteUrl)
LOGIN_FIELD(LogoutUrl)
LOGIN_FIELD(SearchUrl)
LOGIN_FIELD(GetMetadataUrl)
LOGIN_FIELD(ServerInformationUrl)
LOGIN_FIELD(UpdateUrl)

namespace {

char *GetBillingInfo(LogoutResponse *r) { return r ? Dup(r->billingInfo) : nullptr; }
char *GetLogoutMessage(LogoutResponse *r) { return r ? Dup(r->logoutMessage) : nullptr; }
int GetConnectTime(LogoutResponse *r) { return r ? r->connectTime : 0; }

// The holder of an APtr given to another APtr's copy constructor: both share the object.
stub::Holder *CopyHolder(stub::Holder *other, const char *what) {
    return IsNull(other, what) ? nullptr : new stub::Holder(other->object);
}

}  // namespace

LIBRETS_API LogoutResponse *new_LogoutResponse() { return new LogoutResponse(); }
LIBRETS_API void delete_LogoutResponse(LogoutResponse *response) { stub::Release(response); }
HOLDER(LogoutResponse, APtr)
LIBRETS_API stub::Holder *new_LogoutResponseAPtr__SWIG_2(stub::Holder *other) {
    return CopyHolder(other, "arg0");
}
BOTH0(LogoutResponse, APtr, char *, GetBillingInfo)
BOTH0(LogoutResponse, APtr, char *, GetLogoutMessage)
BOTH0(LogoutResponse, APtr, int, GetConnectTime)

LIBRETS_API SearchResultSet *new_SearchResultSet() { return new SearchResultSet(); }
LIBRETS_API void delete_SearchResultSet(SearchResultSet *results) { stub::Release(results); }
HOLDER(SearchResultSet, APtr)
LIBRETS_API stub::Holder *new_SearchResultSetAPtr__SWIG_2(stub::Holder *other) {
    return CopyHolder(other, "arg0");
}

namespace {

SearchResultSet *Results(stub::Holder *holder) {
    return stub::Held<SearchResultSet>(holder, "SearchResultSetAPtr");
}

// The value of column in the current row, or null after a pending exception.
char *Value(SearchResultSet *results, int column) {
    if (results->row < 0 || results->row >= (int)results->rows.size()) {
        stub::SetPending(stub::APPLICATION_EXCEPTION, "no current row: call HasNext first");
        return nullptr;
    }
    return Dup(results->rows[results->row][column]);
}

}  // namespace

// Moves to the next row; false when there is none.
LIBRETS_API unsigned int SearchResultSetAPtr_HasNext(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    if (!results || results->row + 1 >= (int)results->rows.size()) return 0;
    results->row++;
    return 1;
}
LIBRETS_API int SearchResultSetAPtr_GetCount(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results ? results->count : 0;
}
LIBRETS_API Strings *SearchResultSetAPtr_GetColumns(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results ? new Strings(results->columns) : nullptr;
}
LIBRETS_API char *SearchResultSetAPtr_GetString__SWIG_0(stub::Holder *holder, int columnIndex) {
    SearchResultSet *results = Results(holder);
    if (!results) return nullptr;
    if (columnIndex < 0 || columnIndex >= (int)results->columns.size()) {
        stub::SetPending(stub::ARGUMENT_OUT_OF_RANGE_EXCEPTION, "columnIndex out of range");
        return nullptr;
    }
    return Value(results, columnIndex);
}
LIBRETS_API char *SearchResultSetAPtr_GetString__SWIG_1(stub::Holder *holder, const char *columnName) {
    SearchResultSet *results = Results(holder);
    if (!results || IsNull(columnName, "columnName")) return nullptr;
    for (size_t i = 0; i < results->columns.size(); i++)
        if (results->columns[i] == columnName) return Value(results, (int)i);
    stub::SetPending(stub::ARGUMENT_EXCEPTION, std::string("no column ") + columnName);
    return nullptr;
}
LIBRETS_API void SearchResultSetAPtr_SetEncoding(stub::Holder *holder, int encoding) {
    if (SearchResultSet *results = Results(holder)) results->encoding = encoding;
}
LIBRETS_API int SearchResultSetAPtr_GetEncoding(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results ? results->encoding : 0;
}
LIBRETS_API unsigned int SearchResultSetAPtr_HasMaxRows(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results && results->maxRows;
}
LIBRETS_API int SearchResultSetAPtr_GetReplyCode(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results ? results->replyCode : 0;
}
LIBRETS_API char *SearchResultSetAPtr_GetReplyText(stub::Holder *holder) {
    SearchResultSet *results = Results(holder);
    return results ? Dup(results->replyText) : nullptr;
}
