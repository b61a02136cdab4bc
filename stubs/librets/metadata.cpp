// Stand-in for the native RETS client library (see librets_stub.h): the metadata elements
// (MetadataSystem, MetadataResource, ...), each its kind and an attribute map.
#include <cctype>

#include "stub_util.h"

using stub::Dup;
using stub::IsNull;
using stub::MetadataElement;

namespace {

// MetadataElement.MetadataType values of the kinds made here.
enum { SYSTEM = 0, RESOURCE = 1, CLASS = 2, TABLE = 3, OBJECT = 6, SEARCH_HELP = 7, LOOKUP = 9, LOOKUP_TYPE = 10 };

MetadataElement *Element(MetadataElement *element) { return stub::Direct(element, "MetadataElement"); }

// The attribute's value, or null when absent (or the element is null, after a pending exception).
const std::string *Find(MetadataElement *element, const char *name) {
    if (!Element(element) || IsNull(name, "attributeName")) return nullptr;
    auto found = element->attributes.find(name);
    return found == element->attributes.end() ? nullptr : &found->second;
}

char *Attribute(MetadataElement *element, const char *name) {
    if (!Element(element)) return nullptr;
    const std::string *value = Find(element, name);
    return Dup(value ? *value : "");
}

// The attribute that names an element of each kind.
const char *IdAttribute(int kind) {
    switch (kind) {
        case SYSTEM: return "SystemID";
        case RESOURCE: return "ResourceID";
        case CLASS: return "ClassName";
        case TABLE: return "SystemName";
        case OBJECT: return "ObjectType";
        case SEARCH_HELP: return "SearchHelpID";
        case LOOKUP: return "LookupName";
        case LOOKUP_TYPE: return "Value";
        default: return "ID";
    }
}

std::string Id(MetadataElement *element) {
    auto found = element->attributes.find(IdAttribute(element->type));
    return found == element->attributes.end() ? "" : found->second;
}

// An integer attribute; absent or not a number gives defaultValue.
int IntAttribute(MetadataElement *element, const char *name, int defaultValue) {
    const std::string *value = Find(element, name);
    if (!value) return defaultValue;
    char *end;
    long number = std::strtol(value->c_str(), &end, 10);
    return end == value->c_str() ? defaultValue : (int)number;
}

// A boolean attribute: "1", "true", "y" and "yes" (any case) are true; absent gives defaultValue.
bool BoolAttribute(MetadataElement *element, const char *name, bool defaultValue) {
    const std::string *value = Find(element, name);
    if (!value) return defaultValue;
    std::string lower;
    for (char c : *value) lower += (char)std::tolower((unsigned char)c);
    return lower == "1" || lower == "true" || lower == "y" || lower == "yes";
}

}  // namespace

LIBRETS_API void delete_MetadataElement(MetadataElement *element) { stub::Release(element); }
LIBRETS_API int MetadataElement_GetMetadataType(MetadataElement *element) {
    return Element(element) ? element->type : 0;
}
LIBRETS_API char *MetadataElement_GetId(MetadataElement *element) {
    return Element(element) ? Dup(Id(element)) : nullptr;
}
LIBRETS_API char *MetadataElement_GetLevel(MetadataElement *element) {
    return Element(element) ? Dup(element->level) : nullptr;
}
// The level and the element's own id, joined by ':'.
LIBRETS_API char *MetadataElement_GetPath(MetadataElement *element) {
    if (!Element(element)) return nullptr;
    return Dup(element->level.empty() ? Id(element) : element->level + ":" + Id(element));
}
LIBRETS_API std::vector<std::string> *MetadataElement_GetAttributeNames(MetadataElement *element) {
    if (!Element(element)) return nullptr;
    std::vector<std::string> *names = new std::vector<std::string>();
    for (auto &attribute : element->attributes) names->push_back(attribute.first);
    return names;
}
LIBRETS_API char *MetadataElement_GetStringAttribute__SWIG_0(MetadataElement *element, const char *name, const char *defaultValue) {
    if (!Element(element) || IsNull(defaultValue, "defaultValue")) return nullptr;
    const std::string *value = Find(element, name);
    return value ? Dup(*value) : Dup(defaultValue);
}
LIBRETS_API char *MetadataElement_GetStringAttribute__SWIG_1(MetadataElement *element, const char *name) {
    return Attribute(element, name);
}
LIBRETS_API int MetadataElement_GetIntAttribute__SWIG_0(MetadataElement *element, const char *name, int defaultValue) {
    return IntAttribute(element, name, defaultValue);
}
LIBRETS_API int MetadataElement_GetIntAttribute__SWIG_1(MetadataElement *element, const char *name) {
    return IntAttribute(element, name, 0);
}
LIBRETS_API unsigned int MetadataElement_GetBoolAttribute__SWIG_0(MetadataElement *element, const char *name, unsigned int defaultValue) {
    return BoolAttribute(element, name, defaultValue);
}
LIBRETS_API unsigned int MetadataElement_GetBoolAttribute__SWIG_1(MetadataElement *element, const char *name) {
    return BoolAttribute(element, name, false);
}

// new_, delete_, the upcast to MetadataElement (the same object), GetMetadataType and GetId of
// each element class.
#define ELEMENT(Class, Kind)                                                               \
    LIBRETS_API MetadataElement *new_##Class() { return new MetadataElement(Kind); }      \
    LIBRETS_API void delete_##Class(MetadataElement *element) { stub::Release(element); } \
    LIBRETS_API MetadataElement *Class##_SWIGUpcast(MetadataElement *element) { return element; } \
    LIBRETS_API int Class##_GetMetadataType(MetadataElement *element) {                   \
        return MetadataElement_GetMetadataType(element);                                   \
    }                                                                                      \
    LIBRETS_API char *Class##_GetId(MetadataElement *element) { return MetadataElement_GetId(element); }

// A getter of an element class that reads one attribute.
#define GETTER(Class, Name, AttributeName)                                                 \
    LIBRETS_API char *Class##_Get##Name(MetadataElement *element) { return Attribute(element, AttributeName); }

ELEMENT(MetadataSystem, SYSTEM)
GETTER(MetadataSystem, SystemID, "SystemID")
GETTER(MetadataSystem, SystemDescription, "SystemDescription")
GETTER(MetadataSystem, Comments, "Comments")

ELEMENT(MetadataResource, RESOURCE)
GETTER(MetadataResource, ResourceID, "ResourceID")
GETTER(MetadataResource, StandardName, "StandardName")
GETTER(MetadataResource, KeyField, "KeyField")

ELEMENT(MetadataClass, CLASS)
GETTER(MetadataClass, ClassName, "ClassName")
GETTER(MetadataClass, StandardName, "StandardName")
GETTER(MetadataClass, Description, "Description")

ELEMENT(MetadataTable, TABLE)

ELEMENT(MetadataObject, OBJECT)
GETTER(MetadataObject, ObjectType, "ObjectType")
GETTER(MetadataObject, MIMEType, "MIMEType")
GETTER(MetadataObject, VisibleName, "VisibleName")
GETTER(MetadataObject, Description, "Description")

ELEMENT(MetadataSearchHelp, SEARCH_HELP)
GETTER(MetadataSearchHelp, SearchHelpID, "SearchHelpID")
GETTER(MetadataSearchHelp, Value, "Value")

ELEMENT(MetadataLookup, LOOKUP)
GETTER(MetadataLookup, LookupName, "LookupName")
GETTER(MetadataLookup, VisibleName, "VisibleName")
GETTER(MetadataLookup, Version, "Version")
GETTER(MetadataLookup, Date, "Date")

ELEMENT(MetadataLookupType, LOOKUP_TYPE)
GETTER(MetadataLookupType, Value, "Value")
GETTER(MetadataLookupType, LongValue, "LongValue")
GETTER(MetadataLookupType, ShortValue, "ShortValue")
