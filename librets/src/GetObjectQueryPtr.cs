/*
 * Wraps a native pointer to a GetObjectQuery, exposing creation, dereference and reset. Each
 * public member calls libretsPINVOKE with the held handle and then rethrows any pending native
 * exception before returning.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class GetObjectQueryPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(GetObjectQueryPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GetObjectQueryPtr() {
    Dispose();
  }
  public GetObjectQueryPtr() : this(libretsPINVOKE.new_GetObjectQueryPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null t is sent as IntPtr.Zero, because GetObjectQuery.getCPtr maps null to a zero handle.
  /// </summary>
  public GetObjectQueryPtr(GetObjectQuery t) : this(libretsPINVOKE.new_GetObjectQueryPtr__SWIG_1(GetObjectQuery.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public GetObjectQuery __deref__() {
    IntPtr cPtr = libretsPINVOKE.GetObjectQueryPtr___deref__(swigCPtr);
    // null stands for a zero pointer, and any other pointer is wrapped with false.
    GetObjectQuery ret = (cPtr == IntPtr.Zero) ? null : new GetObjectQuery(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset(GetObjectQuery t) {
    libretsPINVOKE.GetObjectQueryPtr_reset(swigCPtr, GetObjectQuery.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
