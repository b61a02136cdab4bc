// Stand-in for the native RETS client library (see librets_stub.h): the Metadata*List vectors.
// One template holds the operations; LIST_ENTRY_POINTS emits the extern "C" names for each of the
// five lists. A list holds element pointers it does not own (null ones included). A bad index or
// range, or a null list, is set pending for the C# check instead of being thrown.
#include <algorithm>
#include <new>
#include <stdexcept>

#include "librets_stub.h"

namespace stub {
namespace {

template <typename T>
struct List : Object {
    std::vector<T *> items;

    int Size() const { return static_cast<int>(items.size()); }

    static bool Null(const List *list) { return IsNull(list, "list"); }

    // True when index lies in [0, Size() + extra); sets ArgumentOutOfRangeException otherwise.
    bool IndexOk(int index, int extra) const {
        if (index >= 0 && index < Size() + extra) return true;
        SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "index is out of range");
        return false;
    }

    // The check of GetRange, RemoveRange and Reverse(index, count).
    bool RangeOk(int index, int count) const {
        if (index < 0) {
            SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "index is less than zero");
        } else if (count < 0) {
            SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "count is less than zero");
        } else if (index > Size() || count > Size() - index) {
            SetPending(ARGUMENT_EXCEPTION, "invalid range");
        } else {
            return true;
        }
        return false;
    }

    // Runs an operation that allocates for a size the caller gives (capacity, reserve, Repeat).
    template <typename F>
    static bool Allocate(F f) {
        try {
            f();
            return true;
        } catch (const std::length_error &) {
        } catch (const std::bad_alloc &) {
        }
        SetPending(APPLICATION_EXCEPTION, "out of memory for the list");
        return false;
    }

    static List *New(int capacity) {
        if (capacity < 0) {
            SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "capacity is less than zero");
            return nullptr;
        }
        List *list = new List;
        if (!Allocate([&] { list->items.reserve(capacity); })) {
            delete list;
            return nullptr;
        }
        return list;
    }

    static void Delete(List *list) { Release(list); }

    static void Clear(List *list) {
        if (!Null(list)) list->items.clear();
    }

    static void Add(List *list, T *x) {
        if (!Null(list)) list->items.push_back(x);
    }

    static unsigned SizeOf(const List *list) { return Null(list) ? 0 : list->items.size(); }

    static unsigned Capacity(const List *list) { return Null(list) ? 0 : list->items.capacity(); }

    static void Reserve(List *list, unsigned n) {
        if (!Null(list)) Allocate([&] { list->items.reserve(n); });
    }

    static T *GetItem(const List *list, int index) {
        if (Null(list) || !list->IndexOk(index, 0)) return nullptr;
        return list->items[index];
    }

    static void SetItem(List *list, int index, T *value) {
        if (!Null(list) && list->IndexOk(index, 0)) list->items[index] = value;
    }

    static void AddRange(List *list, const List *values) {
        if (!Null(list)) InsertRange(list, list->Size(), values);
    }

    static List *GetRange(const List *list, int index, int count) {
        if (Null(list) || !list->RangeOk(index, count)) return nullptr;
        List *range = new List;
        range->items.assign(list->items.begin() + index, list->items.begin() + index + count);
        return range;
    }

    static void Insert(List *list, int index, T *x) {
        if (!Null(list) && list->IndexOk(index, 1)) list->items.insert(list->items.begin() + index, x);
    }

    static void InsertRange(List *list, int index, const List *values) {
        if (Null(list) || Null(values) || !list->IndexOk(index, 1)) return;
        std::vector<T *> copy(values->items);  // values may be list itself
        list->items.insert(list->items.begin() + index, copy.begin(), copy.end());
    }

    static void RemoveAt(List *list, int index) {
        if (!Null(list) && list->IndexOk(index, 0)) list->items.erase(list->items.begin() + index);
    }

    static void RemoveRange(List *list, int index, int count) {
        if (Null(list) || !list->RangeOk(index, count)) return;
        list->items.erase(list->items.begin() + index, list->items.begin() + index + count);
    }

    static List *Repeat(T *value, int count) {
        if (count < 0) {
            SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "count is less than zero");
            return nullptr;
        }
        List *list = new List;
        if (!Allocate([&] { list->items.assign(count, value); })) {
            delete list;
            return nullptr;
        }
        return list;
    }

    static void Reverse(List *list) {
        if (!Null(list)) std::reverse(list->items.begin(), list->items.end());
    }

    static void Reverse(List *list, int index, int count) {
        if (Null(list) || !list->RangeOk(index, count)) return;
        std::reverse(list->items.begin() + index, list->items.begin() + index + count);
    }

    // Writes values over the items from index on; they must fit inside the list.
    static void SetRange(List *list, int index, const List *values) {
        if (Null(list) || Null(values)) return;
        if (index < 0 || values->Size() > list->Size() - index) {
            SetPending(ARGUMENT_OUT_OF_RANGE_EXCEPTION, "index is out of range");
            return;
        }
        std::copy(values->items.begin(), values->items.end(), list->items.begin() + index);
    }
};

}  // namespace
}  // namespace stub

#define LIST_ENTRY_POINTS(NAME, ELEMENT)                                                           \
    typedef stub::List<ELEMENT> NAME##_t;                                                          \
    LIBRETS_API void *new_##NAME##__SWIG_0() { return NAME##_t::New(0); }                          \
    LIBRETS_API void *new_##NAME##__SWIG_1(int capacity) { return NAME##_t::New(capacity); }       \
    LIBRETS_API void delete_##NAME(void *self) { NAME##_t::Delete((NAME##_t *)self); }             \
    LIBRETS_API void NAME##_Clear(void *self) { NAME##_t::Clear((NAME##_t *)self); }               \
    LIBRETS_API void NAME##_Add(void *self, void *x) { NAME##_t::Add((NAME##_t *)self, (ELEMENT *)x); } \
    LIBRETS_API unsigned NAME##_size(void *self) { return NAME##_t::SizeOf((NAME##_t *)self); }    \
    LIBRETS_API unsigned NAME##_capacity(void *self) { return NAME##_t::Capacity((NAME##_t *)self); } \
    LIBRETS_API void NAME##_reserve(void *self, unsigned n) { NAME##_t::Reserve((NAME##_t *)self, n); } \
    LIBRETS_API void *NAME##_getitemcopy(void *self, int index) {                                  \
        return NAME##_t::GetItem((NAME##_t *)self, index);                                         \
    }                                                                                              \
    LIBRETS_API void *NAME##_getitem(void *self, int index) {                                      \
        return NAME##_t::GetItem((NAME##_t *)self, index);                                         \
    }                                                                                              \
    LIBRETS_API void NAME##_setitem(void *self, int index, void *value) {                          \
        NAME##_t::SetItem((NAME##_t *)self, index, (ELEMENT *)value);                              \
    }                                                                                              \
    LIBRETS_API void NAME##_AddRange(void *self, void *values) {                                   \
        NAME##_t::AddRange((NAME##_t *)self, (NAME##_t *)values);                                  \
    }                                                                                              \
    LIBRETS_API void *NAME##_GetRange(void *self, int index, int count) {                          \
        return NAME##_t::GetRange((NAME##_t *)self, index, count);                                 \
    }                                                                                              \
    LIBRETS_API void NAME##_Insert(void *self, int index, void *x) {                               \
        NAME##_t::Insert((NAME##_t *)self, index, (ELEMENT *)x);                                   \
    }                                                                                              \
    LIBRETS_API void NAME##_InsertRange(void *self, int index, void *values) {                     \
        NAME##_t::InsertRange((NAME##_t *)self, index, (NAME##_t *)values);                        \
    }                                                                                              \
    LIBRETS_API void NAME##_RemoveAt(void *self, int index) {                                      \
        NAME##_t::RemoveAt((NAME##_t *)self, index);                                               \
    }                                                                                              \
    LIBRETS_API void NAME##_RemoveRange(void *self, int index, int count) {                        \
        NAME##_t::RemoveRange((NAME##_t *)self, index, count);                                     \
    }                                                                                              \
    LIBRETS_API void *NAME##_Repeat(void *value, int count) {                                      \
        return NAME##_t::Repeat((ELEMENT *)value, count);                                          \
    }                                                                                              \
    LIBRETS_API void NAME##_Reverse__SWIG_0(void *self) { NAME##_t::Reverse((NAME##_t *)self); }   \
    LIBRETS_API void NAME##_Reverse__SWIG_1(void *self, int index, int count) {                    \
        NAME##_t::Reverse((NAME##_t *)self, index, count);                                         \
    }                                                                                              \
    LIBRETS_API void NAME##_SetRange(void *self, int index, void *values) {                        \
        NAME##_t::SetRange((NAME##_t *)self, index, (NAME##_t *)values);                           \
    }

LIST_ENTRY_POINTS(MetadataTableList, stub::MetadataElement)
LIST_ENTRY_POINTS(MetadataResourceList, stub::MetadataElement)
LIST_ENTRY_POINTS(MetadataObjectList, stub::MetadataElement)
LIST_ENTRY_POINTS(MetadataLookupList, stub::MetadataElement)
LIST_ENTRY_POINTS(MetadataLookupTypeList, stub::MetadataElement)
