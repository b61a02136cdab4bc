// Stand-in for the native RETS client library (see librets_stub.h): helpers of the entry points
// that check the handles C# passes in. A check that fails sets a pending exception.
//
// Handles: the C# wrapper of X holds a stub::X* (or another Object-derived struct), the C#
// wrapper of XPtr / XAPtr holds a stub::Holder*, StringVector a std::vector<std::string>*.
#ifndef LIBRETS_STUB_UTIL_H
#define LIBRETS_STUB_UTIL_H

#include "librets_stub.h"

namespace stub {

// The object itself, or null after ARGUMENT_NULL_EXCEPTION.
template <class T> T *Direct(T *object, const char *what) {
    return IsNull(object, what) ? nullptr : object;
}

// The object a holder holds, or null after ARGUMENT_NULL_EXCEPTION for a null or empty holder.
template <class T> T *Held(Holder *holder, const char *what) {
    if (IsNull(holder, what)) return nullptr;
    T *held = static_cast<T *>(holder->object);
    return IsNull(held, (std::string(what) + "'s object").c_str()) ? nullptr : held;
}

}  // namespace stub

// The two entry points of an operation Name(T *, ...) defined once: T_Name on the object and
// T<Ptr>_Name on its holder (Ptr is Ptr or APtr). BOTH0 for no further argument, BOTH1 for one.
#define BOTH0(T, Ptr, R, Name)                                                             \
    LIBRETS_API R T##_##Name(stub::T *self) { return Name(stub::Direct(self, #T)); }      \
    LIBRETS_API R T##Ptr##_##Name(stub::Holder *holder) {                                \
        return Name(stub::Held<stub::T>(holder, #T #Ptr));                                \
    }
#define BOTH1(T, Ptr, R, Name, A)                                                          \
    LIBRETS_API R T##_##Name(stub::T *self, A a) { return Name(stub::Direct(self, #T), a); } \
    LIBRETS_API R T##Ptr##_##Name(stub::Holder *holder, A a) {                           \
        return Name(stub::Held<stub::T>(holder, #T #Ptr), a);                             \
    }

// new_XPtr__SWIG_0/1, XPtr___deref__, XPtr_reset and delete_XPtr of a holder class.
#define HOLDER(T, Ptr)                                                                     \
    LIBRETS_API stub::Holder *new_##T##Ptr##__SWIG_0() { return new stub::Holder(); }    \
    LIBRETS_API stub::Holder *new_##T##Ptr##__SWIG_1(stub::T *t) { return new stub::Holder(t); } \
    LIBRETS_API stub::T *T##Ptr##___deref__(stub::Holder *holder) {                      \
        return stub::IsNull(holder, #T #Ptr) ? nullptr : static_cast<stub::T *>(holder->object); \
    }                                                                                      \
    LIBRETS_API void T##Ptr##_reset(stub::Holder *holder, stub::T *t) {                  \
        if (!stub::IsNull(holder, #T #Ptr)) holder->Reset(t);                            \
    }                                                                                      \
    LIBRETS_API void delete_##T##Ptr(stub::Holder *holder) { delete holder; }

#endif
