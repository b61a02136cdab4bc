// Stand-in for the native RETS client library (see librets_stub.h): the shared machinery of the
// replacement, i.e. the pending-exception channel to C#, string hand-out and reference counting.
#include "librets_stub.h"

namespace {
typedef void (*ExceptionCallback)(int kind, const char *message);
ExceptionCallback exceptionCallback = nullptr;
}  // namespace

// Called once by libretsPINVOKE's static constructor.
LIBRETS_API void SWIGRegisterExceptionCallback_librets(ExceptionCallback callback) {
    exceptionCallback = callback;
}

namespace stub {

void SetPending(ExceptionKind kind, const std::string &message) {
    if (exceptionCallback) exceptionCallback(kind, message.c_str());
}

char *Dup(const std::string &value) {
    char *copy = static_cast<char *>(std::malloc(value.size() + 1));
    std::memcpy(copy, value.c_str(), value.size() + 1);
    return copy;
}

void Retain(Object *object) {
    if (object) ++object->refs;
}

void Release(Object *object) {
    if (object && --object->refs == 0) delete object;
}

bool IsNull(const void *pointer, const char *what) {
    if (pointer) return false;
    SetPending(ARGUMENT_NULL_EXCEPTION, std::string(what) + " is null");
    return true;
}

}  // namespace stub
