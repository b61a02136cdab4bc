// Stand-in for the native RETS client library that the C# binding (librets) calls through
// libretsPINVOKE. The real library is outside code that no registry serves; this replacement
// holds every entry point the binding declares and does the work locally. It talks to no server.
//
// Shared declarations of the stand-in: reference-counted objects, the smart-pointer holders,
// the pending-exception channel back to C#, and the data types of the queries.
#ifndef LIBRETS_STUB_H
#define LIBRETS_STUB_H

#include <cstdlib>
#include <cstring>
#include <map>
#include <string>
#include <vector>

#define LIBRETS_API extern "C" __attribute__((visibility("default")))

namespace stub {

// Kinds of pending exception; the C# side maps each to its exception type.
enum ExceptionKind {
    APPLICATION_EXCEPTION = 0,
    ARGUMENT_EXCEPTION = 1,
    ARGUMENT_OUT_OF_RANGE_EXCEPTION = 2,
    ARGUMENT_NULL_EXCEPTION = 3,
};

// Records an exception for the C# check that follows every call; native errors never cross
// as C++ exceptions.
void SetPending(ExceptionKind kind, const std::string &message);

// A string handed to C#: malloc'd, the marshaller frees it.
char *Dup(const std::string &value);

// Every native object the binding hands out is reference counted: the owning C# wrapper holds
// one reference, each *Ptr holder another, so either may be disposed first.
struct Object {
    int refs = 1;
    virtual ~Object() {}
};
void Retain(Object *object);
void Release(Object *object);

// The *Ptr / *APtr holders: share the object they hold; reset replaces it.
struct Holder {
    Object *object = nullptr;
    Holder() {}
    explicit Holder(Object *held) : object(held) { Retain(held); }
    ~Holder() { Release(object); }
    void Reset(Object *held) { Retain(held); Release(object); object = held; }
};

// Raises ARGUMENT_NULL_EXCEPTION and returns true when pointer is null.
bool IsNull(const void *pointer, const char *what);

struct StringVectorPtr : Object {
    std::vector<std::string> items;
};

struct DmqlCriterion : Object {
    std::string dmql;  // the criterion in DMQL, e.g. "(ListPrice=300000+)"
};

enum CountType { NO_RECORD_COUNT = 0, RECORD_COUNT_AND_RESULTS = 1, RECORD_COUNT_ONLY = 2 };

struct DmqlQuery : Object {
    std::string resource, aClass;
    std::vector<std::string> fields;
    DmqlCriterion *criterion = nullptr;  // held reference, may be null
    int limit = 0, offset = 0;
    int countType = NO_RECORD_COUNT;
    ~DmqlQuery() { Release(criterion); }
};

struct LookupQuery : Object {
    std::string resource, lookup;
};

struct LookupColumnsQuery : Object {
    std::string resource, aClass;
};

struct GetObjectQuery : Object {
    std::string resource, type, objectKey;
    std::vector<std::string> objectIds;
    bool useLocation = false;
};

// A metadata element (MetadataSystem, MetadataClass, ...): its kind and an attribute map.
// The Metadata*List vectors hold element pointers they do not own.
struct MetadataElement : Object {
    int type = 0;  // MetadataElement.MetadataType on the C# side
    std::map<std::string, std::string> attributes;
    std::string level;  // the ids of the elements above it, e.g. "Property:RES"; "" at the top
    explicit MetadataElement(int kind) : type(kind) {}
};

// The director class: a C# subclass of SqlMetadata answers IsLookupColumn through a callback.
typedef bool (*IsLookupColumnCallback)(const char *tableName, const char *columnName);
struct SqlMetadata : Object {
    IsLookupColumnCallback isLookupColumn = nullptr;
    bool IsLookupColumn(const std::string &table, const std::string &column) const {
        return isLookupColumn ? isLookupColumn(table.c_str(), column.c_str()) : false;
    }
};

enum QueryType { DMQL_QUERY = 0, LOOKUP_QUERY = 1, LOOKUP_COLUMNS_QUERY = 2, GET_OBJECT_QUERY = 3 };

struct SqlToDmqlCompiler : Object {
    Holder metadata;  // the SqlMetadata it consults
    int queryType = DMQL_QUERY;
    Holder dmqlQuery, lookupQuery, lookupColumnsQuery, getObjectQuery;
};

// Compiles sql into compiler; returns false after SetPending when the SQL cannot be read.
bool CompileSql(SqlToDmqlCompiler *compiler, const std::string &sql);

}  // namespace stub

#endif
