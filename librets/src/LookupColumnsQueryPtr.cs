/*
 * Wraps a native pointer to a LookupColumnsQuery with creation, dereference and reset. It also
 * forwards the resource and class accessors through its own entry points, so both values can be
 * set without calling __deref__. Every public member rethrows any pending native exception after
 * its call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LookupColumnsQueryPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LookupColumnsQueryPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LookupColumnsQueryPtr() {
    Dispose();
  }
  public LookupColumnsQueryPtr() : this(libretsPINVOKE.new_LookupColumnsQueryPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null t is sent as IntPtr.Zero through LookupColumnsQuery.getCPtr.
  /// </summary>
  public LookupColumnsQueryPtr(LookupColumnsQuery t) : this(libretsPINVOKE.new_LookupColumnsQueryPtr__SWIG_1(LookupColumnsQuery.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer, and otherwise a query wrapped with false.
  /// </summary>
  public LookupColumnsQuery __deref__() {
    IntPtr cPtr = libretsPINVOKE.LookupColumnsQueryPtr___deref__(swigCPtr);
    LookupColumnsQuery ret = (cPtr == IntPtr.Zero) ? null : new LookupColumnsQuery(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards t's handle, or IntPtr.Zero for null, to the native reset.
  /// </summary>
  public void reset(LookupColumnsQuery t) {
    libretsPINVOKE.LookupColumnsQueryPtr_reset(swigCPtr, LookupColumnsQuery.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter and the three accessors after it use the pointer's own native entry points,
  /// matching the LookupColumnsQuery methods of the same names.
  /// </summary>
  public string GetResource() {
    string ret = libretsPINVOKE.LookupColumnsQueryPtr_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetResource(string resource) {
    libretsPINVOKE.LookupColumnsQueryPtr_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClass() {
    string ret = libretsPINVOKE.LookupColumnsQueryPtr_GetClass(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClass(string aClass) {
    libretsPINVOKE.LookupColumnsQueryPtr_SetClass(swigCPtr, aClass);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
