// Stand-in for the native RETS client library (see librets_stub.h): the query objects and their
// Ptr holders (DmqlQuery, DmqlCriterion, LookupQuery, LookupColumnsQuery, GetObjectQuery) and
// StringVector.
#include <ostream>

#include "stub_util.h"

using stub::DmqlCriterion;
using stub::DmqlQuery;
using stub::Dup;
using stub::IsNull;
using stub::LookupColumnsQuery;
using stub::LookupQuery;
typedef std::vector<std::string> Strings;

namespace {

// Sets field to value, or raises ARGUMENT_NULL_EXCEPTION for a null value.
void Assign(std::string &field, const char *value, const char *what) {
    if (!IsNull(value, what)) field = value;
}

char *GetResource(DmqlQuery *q) { return q ? Dup(q->resource) : nullptr; }
void SetResource(DmqlQuery *q, const char *v) { if (q) Assign(q->resource, v, "resource"); }
char *GetClass(DmqlQuery *q) { return q ? Dup(q->aClass) : nullptr; }
void SetClass(DmqlQuery *q, const char *v) { if (q) Assign(q->aClass, v, "aClass"); }
Strings *GetFieldsPtr(DmqlQuery *q) { return q ? &q->fields : nullptr; }

// A StringVectorPtr: a copy of the fields, released by delete_StringVectorPtr.
stub::StringVectorPtr *GetFields(DmqlQuery *q) {
    if (!q) return nullptr;
    stub::StringVectorPtr *copy = new stub::StringVectorPtr();
    copy->items = q->fields;
    return copy;
}

void AddField(DmqlQuery *q, const char *column) {
    if (q && !IsNull(column, "column")) q->fields.push_back(column);
}
DmqlCriterion *GetCriterionPtr(DmqlQuery *q) { return q ? q->criterion : nullptr; }
stub::Holder *GetCriterion(DmqlQuery *q) { return q ? new stub::Holder(q->criterion) : nullptr; }

// Takes the criterion criterion holds; an empty holder clears it.
void SetCriterion(DmqlQuery *q, stub::Holder *criterion) {
    if (!q || IsNull(criterion, "criterion")) return;
    stub::Retain(criterion->object);
    stub::Release(q->criterion);
    q->criterion = static_cast<DmqlCriterion *>(criterion->object);
}

int GetLimit(DmqlQuery *q) { return q ? q->limit : 0; }
void SetLimit(DmqlQuery *q, int limit) { if (q) q->limit = limit; }
int GetOffset(DmqlQuery *q) { return q ? q->offset : 0; }
void SetOffset(DmqlQuery *q, int offset) { if (q) q->offset = offset; }
int GetCountType(DmqlQuery *q) { return q ? q->countType : 0; }
void SetCountType(DmqlQuery *q, int countType) { if (q) q->countType = countType; }

// Writes the query's parts, one a line, to out and returns out.
std::ostream *Print(DmqlQuery *q, std::ostream *out) {
    if (!q || IsNull(out, "outputStream")) return nullptr;
    *out << "Resource: " << q->resource << "\nClass: " << q->aClass << "\nSelect: ";
    for (size_t i = 0; i < q->fields.size(); i++) *out << (i ? "," : "") << q->fields[i];
    *out << "\nQuery: " << (q->criterion ? q->criterion->dmql : "") << "\nLimit: " << q->limit
         << "\nOffset: " << q->offset << "\nCount: " << q->countType << "\n";
    return out;
}

std::ostream *ToDmql(DmqlCriterion *c, std::ostream *out) {
    if (!c || IsNull(out, "outputStream")) return nullptr;
    *out << c->dmql;
    return out;
}
char *ToDmqlString(DmqlCriterion *c) { return c ? Dup(c->dmql) : nullptr; }

char *GetResource(LookupQuery *q) { return q ? Dup(q->resource) : nullptr; }
void SetResource(LookupQuery *q, const char *v) { if (q) Assign(q->resource, v, "resource"); }
char *GetLookup(LookupQuery *q) { return q ? Dup(q->lookup) : nullptr; }
void SetLookup(LookupQuery *q, const char *v) { if (q) Assign(q->lookup, v, "lookup"); }

char *GetResource(LookupColumnsQuery *q) { return q ? Dup(q->resource) : nullptr; }
void SetResource(LookupColumnsQuery *q, const char *v) { if (q) Assign(q->resource, v, "resource"); }
char *GetClass(LookupColumnsQuery *q) { return q ? Dup(q->aClass) : nullptr; }
void SetClass(LookupColumnsQuery *q, const char *v) { if (q) Assign(q->aClass, v, "aClass"); }

}  // namespace

LIBRETS_API DmqlQuery *new_DmqlQuery() { return new DmqlQuery(); }
LIBRETS_API void delete_DmqlQuery(DmqlQuery *q) { stub::Release(q); }
HOLDER(DmqlQuery, Ptr)
BOTH0(DmqlQuery, Ptr, char *, GetResource)
BOTH1(DmqlQuery, Ptr, void, SetResource, const char *)
BOTH0(DmqlQuery, Ptr, char *, GetClass)
BOTH1(DmqlQuery, Ptr, void, SetClass, const char *)
BOTH0(DmqlQuery, Ptr, Strings *, GetFieldsPtr)
BOTH0(DmqlQuery, Ptr, stub::StringVectorPtr *, GetFields)
BOTH1(DmqlQuery, Ptr, void, AddField, const char *)
BOTH0(DmqlQuery, Ptr, DmqlCriterion *, GetCriterionPtr)
BOTH0(DmqlQuery, Ptr, stub::Holder *, GetCriterion)
BOTH1(DmqlQuery, Ptr, void, SetCriterion, stub::Holder *)
BOTH0(DmqlQuery, Ptr, int, GetLimit)
BOTH1(DmqlQuery, Ptr, void, SetLimit, int)
BOTH0(DmqlQuery, Ptr, int, GetOffset)
BOTH1(DmqlQuery, Ptr, void, SetOffset, int)
BOTH0(DmqlQuery, Ptr, int, GetCountType)
BOTH1(DmqlQuery, Ptr, void, SetCountType, int)
BOTH1(DmqlQuery, Ptr, std::ostream *, Print, std::ostream *)

LIBRETS_API void delete_DmqlCriterion(DmqlCriterion *c) { stub::Release(c); }
HOLDER(DmqlCriterion, Ptr)
BOTH1(DmqlCriterion, Ptr, std::ostream *, ToDmql, std::ostream *)
BOTH0(DmqlCriterion, Ptr, char *, ToDmqlString)

LIBRETS_API LookupQuery *new_LookupQuery() { return new LookupQuery(); }
LIBRETS_API void delete_LookupQuery(LookupQuery *q) { stub::Release(q); }
HOLDER(LookupQuery, Ptr)
BOTH0(LookupQuery, Ptr, char *, GetResource)
BOTH1(LookupQuery, Ptr, void, SetResource, const char *)
BOTH0(LookupQuery, Ptr, char *, GetLookup)
BOTH1(LookupQuery, Ptr, void, SetLookup, const char *)

LIBRETS_API LookupColumnsQuery *new_LookupColumnsQuery() { return new LookupColumnsQuery(); }
LIBRETS_API void delete_LookupColumnsQuery(LookupColumnsQuery *q) { stub::Release(q); }
HOLDER(LookupColumnsQuery, Ptr)
BOTH0(LookupColumnsQuery, Ptr, char *, GetResource)
BOTH1(LookupColumnsQuery, Ptr, void, SetResource, const char *)
BOTH0(LookupColumnsQuery, Ptr, char *, GetClass)
BOTH1(LookupColumnsQuery, Ptr, void, SetClass, const char *)

LIBRETS_API void delete_GetObjectQuery(stub::GetObjectQuery *q) { stub::Release(q); }
HOLDER(GetObjectQuery, Ptr)

// StringVector: a std::vector<std::string>, borrowed (DmqlQuery::GetFieldsPtr) or owned.
LIBRETS_API unsigned int StringVector_size(Strings *v) {
    return IsNull(v, "StringVector") ? 0 : (unsigned int)v->size();
}
LIBRETS_API char *StringVector_getitem(Strings *v, int index) {
    if (IsNull(v, "StringVector")) return nullptr;
    if (index < 0 || (size_t)index >= v->size()) {
        stub::SetPending(stub::ARGUMENT_OUT_OF_RANGE_EXCEPTION, "index out of range");
        return nullptr;
    }
    return Dup((*v)[index]);
}
LIBRETS_API void delete_StringVector(Strings *v) { delete v; }
LIBRETS_API void delete_StringVectorPtr(stub::StringVectorPtr *v) { stub::Release(v); }
