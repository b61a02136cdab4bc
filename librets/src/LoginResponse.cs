/*
 * Wraps a native login response and exposes its values as read-only getters. Every getter reads
 * one field through libretsPINVOKE and rethrows any pending native exception before returning. All
 * values, including balance, timeout, password expiry and the metadata timestamps, come back as
 * strings exactly as the native side provides them. Nothing is parsed or cached here. The URL
 * getters give the addresses for the later session steps.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LoginResponse : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LoginResponse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LoginResponse() {
    Dispose();
  }

  /// <summary>
  /// The pattern for every getter below: read through the handle, check for a pending native
  /// exception, then return.
  /// </summary>
  public string GetMemberName() {
    string ret = libretsPINVOKE.LoginResponse_GetMemberName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUserInfo() {
    string ret = libretsPINVOKE.LoginResponse_GetUserInfo(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetBroker() {
    string ret = libretsPINVOKE.LoginResponse_GetBroker(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The metadata version stays a string, so it is compared as text rather than as a number.
  /// </summary>
  public string GetMetadataVersion() {
    string ret = libretsPINVOKE.LoginResponse_GetMetadataVersion(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both timestamp getters return raw strings; callers must parse them if they need times.
  /// </summary>
  public string GetMetadataTimestamp() {
    string ret = libretsPINVOKE.LoginResponse_GetMetadataTimestamp(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetMinMetadataTimestamp() {
    string ret = libretsPINVOKE.LoginResponse_GetMinMetadataTimestamp(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetOfficeList() {
    string ret = libretsPINVOKE.LoginResponse_GetOfficeList(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The balance is returned as text, not as a number.
  /// </summary>
  public string GetBalance() {
    string ret = libretsPINVOKE.LoginResponse_GetBalance(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is also a string; any conversion to a number is left to the caller.
  /// </summary>
  public string GetTimeout() {
    string ret = libretsPINVOKE.LoginResponse_GetTimeout(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The password expiry is returned without any conversion.
  /// </summary>
  public string GetPasswordExpire() {
    string ret = libretsPINVOKE.LoginResponse_GetPasswordExpire(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on the getters return URL strings, one for each action named by the method.
  /// </summary>
  public string GetActionUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetActionUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetChangePasswordUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetChangePasswordUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetGetObjectUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetGetObjectUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLoginUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetLoginUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLoginCompleteUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetLoginCompleteUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLogoutUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetLogoutUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSearchUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetSearchUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetGetMetadataUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetGetMetadataUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetServerInformationUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetServerInformationUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUpdateUrl() {
    string ret = libretsPINVOKE.LoginResponse_GetUpdateUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native response owned by this wrapper, since the constructor chains with
  /// true.
  /// </summary>
  public LoginResponse() : this(libretsPINVOKE.new_LoginResponse(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
