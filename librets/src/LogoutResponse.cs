/*
 * Wraps a native logout response with three getters: billing info, a logout message and a connect
 * time. Each getter rethrows any pending native exception after its call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LogoutResponse : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LogoutResponse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogoutResponse() {
    Dispose();
  }

  /// <summary>
  /// Returned as a string from the native side, with no parsing.
  /// </summary>
  public string GetBillingInfo() {
    string ret = libretsPINVOKE.LogoutResponse_GetBillingInfo(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLogoutMessage() {
    string ret = libretsPINVOKE.LogoutResponse_GetLogoutMessage(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other two getters, the connect time comes back as an int.
  /// </summary>
  public int GetConnectTime() {
    int ret = libretsPINVOKE.LogoutResponse_GetConnectTime(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chains with true, marking the native object as created by this wrapper.
  /// </summary>
  public LogoutResponse() : this(libretsPINVOKE.new_LogoutResponse(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
