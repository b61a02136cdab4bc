/*
 * Wraps a native pointer to a LogoutResponse. It can create one empty, from a response or from
 * another pointer, and can dereference or reset it. It also forwards the three response getters
 * through its own entry points, so callers can read them without calling __deref__ first. Each
 * public member checks for a pending native exception after its call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LogoutResponseAPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LogoutResponseAPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogoutResponseAPtr() {
    Dispose();
  }
  /// <summary>
  /// All three constructors chain with true.
  /// </summary>
  public LogoutResponseAPtr() : this(libretsPINVOKE.new_LogoutResponseAPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null t reaches native code as IntPtr.Zero.
  /// </summary>
  public LogoutResponseAPtr(LogoutResponse t) : this(libretsPINVOKE.new_LogoutResponseAPtr__SWIG_1(LogoutResponse.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from another pointer wrapper, whose handle is passed through getCPtr; what happens to
  /// arg0's contents is decided by the native side.
  /// </summary>
  public LogoutResponseAPtr(LogoutResponseAPtr arg0) : this(libretsPINVOKE.new_LogoutResponseAPtr__SWIG_2(LogoutResponseAPtr.getCPtr(arg0)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public LogoutResponse __deref__() {
    IntPtr cPtr = libretsPINVOKE.LogoutResponseAPtr___deref__(swigCPtr);
    // A zero pointer maps to null; otherwise the response is wrapped with false.
    LogoutResponse ret = (cPtr == IntPtr.Zero) ? null : new LogoutResponse(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes t's handle, or IntPtr.Zero for null.
  /// </summary>
  public void reset(LogoutResponse t) {
    libretsPINVOKE.LogoutResponseAPtr_reset(swigCPtr, LogoutResponse.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three getters below use the pointer's own entry points, not those of LogoutResponse, but
  /// return the same types.
  /// </summary>
  public string GetBillingInfo() {
    string ret = libretsPINVOKE.LogoutResponseAPtr_GetBillingInfo(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLogoutMessage() {
    string ret = libretsPINVOKE.LogoutResponseAPtr_GetLogoutMessage(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetConnectTime() {
    int ret = libretsPINVOKE.LogoutResponseAPtr_GetConnectTime(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
