/*
 * Stores the URLs for login, logout, search, metadata, object, update and related requests in a
 * native object that this wrapper reaches through a HandleRef. Each setter and getter passes
 * swigCPtr to its libretsPINVOKE counterpart and then checks for a pending native exception. If
 * one is pending, it is rethrown at once, so an error surfaces from the call that caused it. The
 * only constructor shown takes a base URL. The URLs can then be set or read in any order, because
 * no accessor depends on another.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class CapabilityUrls : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable for the length of each
  /// native call, so the finalizer cannot run while native code is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set through the (IntPtr, bool) constructor; the public constructor below passes true.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The native object is created from baseUrl before the chained (IntPtr, bool) constructor runs
  /// with true. The pending-exception check in the body comes last, so a native failure during
  /// creation throws from this constructor.
  /// </summary>
  public CapabilityUrls(string baseUrl) : this(libretsPINVOKE.new_CapabilityUrls(baseUrl), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gives the handle used for native calls. A null wrapper maps to IntPtr.Zero, so the native side
  /// receives a null pointer instead of this method throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(CapabilityUrls obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose still runs when the caller never disposed the wrapper.
  /// </summary>
  ~CapabilityUrls() {
    Dispose();
  }

  /// <summary>
  /// The Pending check must follow every native call, because errors come back as a pending
  /// exception rather than being thrown during the call itself.
  /// </summary>
  public void SetActionUrl(string actionUrl) {
    libretsPINVOKE.CapabilityUrls_SetActionUrl(swigCPtr, actionUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ret is captured before the check, so when an exception is pending the value is discarded and
  /// never returned.
  /// </summary>
  public string GetActionUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetActionUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChangePasswordUrl(string changePasswordUrl) {
    libretsPINVOKE.CapabilityUrls_SetChangePasswordUrl(swigCPtr, changePasswordUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetChangePasswordUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetChangePasswordUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The doubled prefix in GetGetObjectUrl comes from the URL's own name. It reads back whatever
  /// SetGetObjectUrl stored.
  /// </summary>
  public void SetGetObjectUrl(string getObjectUrl) {
    libretsPINVOKE.CapabilityUrls_SetGetObjectUrl(swigCPtr, getObjectUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetGetObjectUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetGetObjectUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLoginUrl(string loginUrl) {
    libretsPINVOKE.CapabilityUrls_SetLoginUrl(swigCPtr, loginUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLoginUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetLoginUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The login-complete URL is stored separately from the login URL set by SetLoginUrl.
  /// </summary>
  public void SetLoginCompleteUrl(string loginCompleteUrl) {
    libretsPINVOKE.CapabilityUrls_SetLoginCompleteUrl(swigCPtr, loginCompleteUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLoginCompleteUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetLoginCompleteUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLogoutUrl(string logoutUrl) {
    libretsPINVOKE.CapabilityUrls_SetLogoutUrl(swigCPtr, logoutUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLogoutUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetLogoutUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSearchUrl(string searchUrl) {
    libretsPINVOKE.CapabilityUrls_SetSearchUrl(swigCPtr, searchUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSearchUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetSearchUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same set-then-check pattern as the other setters, applied to the metadata URL read back by
  /// GetGetMetadataUrl.
  /// </summary>
  public void SetGetMetadataUrl(string getMetadataUrl) {
    libretsPINVOKE.CapabilityUrls_SetGetMetadataUrl(swigCPtr, getMetadataUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetGetMetadataUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetGetMetadataUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetServerInformationUrl(string serverInformationUrl) {
    libretsPINVOKE.CapabilityUrls_SetServerInformationUrl(swigCPtr, serverInformationUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetServerInformationUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetServerInformationUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUpdateUrl(string updateUrl) {
    libretsPINVOKE.CapabilityUrls_SetUpdateUrl(swigCPtr, updateUrl);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getters differ only in which native function they call; each returns null or a value
  /// exactly as the native call produced it.
  /// </summary>
  public string GetUpdateUrl() {
    string ret = libretsPINVOKE.CapabilityUrls_GetUpdateUrl(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
