/*
 * Wraps a native smart-pointer object that holds a search result set and forwards every call
 * through libretsPINVOKE using the stored handle. Each method makes its native call first and then
 * rethrows any exception the native side left pending, so native errors surface as managed
 * exceptions. The constructors create a new native pointer object and mark this wrapper as its
 * owner. __deref__ returns a SearchResultSet view that does not own its object, while GetColumns
 * returns a StringVector that does own its own.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class SearchResultSetAPtr : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper; a HandleRef keeps the wrapper from being collected
  /// while a native call is still using the address.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object; each constructor here passes true.
  /// </summary>
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(SearchResultSetAPtr obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the call throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose so the native object can still be released when the caller never disposes the
  /// wrapper.
  /// </summary>
  ~SearchResultSetAPtr() {
    Dispose();
  }

  public SearchResultSetAPtr() : this(libretsPINVOKE.new_SearchResultSetAPtr__SWIG_0(), true) {
    // The pending-exception check must follow the native call, because the native code records the
    // failure rather than throwing across the boundary.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SearchResultSetAPtr(SearchResultSet t) : this(libretsPINVOKE.new_SearchResultSetAPtr__SWIG_1(SearchResultSet.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native pointer object from arg0's handle; a null arg0 is passed as a zero handle.
  /// </summary>
  public SearchResultSetAPtr(SearchResultSetAPtr arg0) : this(libretsPINVOKE.new_SearchResultSetAPtr__SWIG_2(SearchResultSetAPtr.getCPtr(arg0)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SearchResultSet __deref__() {
    IntPtr cPtr = libretsPINVOKE.SearchResultSetAPtr___deref__(swigCPtr);
    // A zero pointer becomes null, and false marks the returned SearchResultSet as not owning the
    // native object.
    SearchResultSet ret = (cPtr == IntPtr.Zero) ? null : new SearchResultSet(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset(SearchResultSet t) {
    // Passes t's handle to the native reset; a null t is sent as a zero handle by getCPtr.
    libretsPINVOKE.SearchResultSetAPtr_reset(swigCPtr, SearchResultSet.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasNext() {
    bool ret = libretsPINVOKE.SearchResultSetAPtr_HasNext(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCount() {
    int ret = libretsPINVOKE.SearchResultSetAPtr_GetCount(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector GetColumns() {
    // Passing true makes the returned StringVector own the native vector it wraps.
    StringVector ret = new StringVector(libretsPINVOKE.SearchResultSetAPtr_GetColumns(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetString(int columnIndex) {
    string ret = libretsPINVOKE.SearchResultSetAPtr_GetString__SWIG_0(swigCPtr, columnIndex);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetString(string columnName) {
    string ret = libretsPINVOKE.SearchResultSetAPtr_GetString__SWIG_1(swigCPtr, columnName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEncoding(EncodingType encoding) {
    // The enum goes to native code as an int, and GetEncoding casts the int back.
    libretsPINVOKE.SearchResultSetAPtr_SetEncoding(swigCPtr, (int)encoding);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public EncodingType GetEncoding() {
    EncodingType ret = (EncodingType)libretsPINVOKE.SearchResultSetAPtr_GetEncoding(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasMaxRows() {
    bool ret = libretsPINVOKE.SearchResultSetAPtr_HasMaxRows(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetReplyCode() {
    int ret = libretsPINVOKE.SearchResultSetAPtr_GetReplyCode(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetReplyText() {
    string ret = libretsPINVOKE.SearchResultSetAPtr_GetReplyText(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
