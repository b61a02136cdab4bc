/*
 * Holds only a native handle with its ownership flag, a null-safe handle accessor and a finalizer
 * that calls Dispose.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class GetObjectQuery : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(GetObjectQuery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GetObjectQuery() {
    Dispose();
  }
}

}
