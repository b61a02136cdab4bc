/*
 * Wraps a native query handle so managed code can build a query through it: resource and class
 * names, a list of field names, a criterion, a limit, an offset and a count type. Each public
 * member forwards to a libretsPINVOKE entry point with the held handle, then checks
 * SWIGPendingException and rethrows any error the native side recorded during that call. Results
 * that point into native memory come back as wrapper objects. Getters ending in Ptr and __deref__
 * pass false as the second constructor argument, while GetFields and GetCriterion pass true.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class DmqlQueryPtr : IDisposable {
  /// <summary>
  /// Native handle passed to every libretsPINVOKE call; HandleRef keeps this wrapper reachable
  /// while a call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native object; protected so partial or derived code can read it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// A null wrapper becomes a HandleRef over IntPtr.Zero, so the native side receives a null
  /// pointer instead of C# throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(DmqlQueryPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the wrapper is collected without being disposed; code after Dispose must not
  /// use the handle.
  /// </summary>
  ~DmqlQueryPtr() {
    Dispose();
  }
  /// <summary>
  /// Both public constructors chain with true, marking the new native object as created by this
  /// wrapper.
  /// </summary>
  public DmqlQueryPtr() : this(libretsPINVOKE.new_DmqlQueryPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes t's native handle, or IntPtr.Zero when t is null.
  /// </summary>
  public DmqlQueryPtr(DmqlQuery t) : this(libretsPINVOKE.new_DmqlQueryPtr__SWIG_1(DmqlQuery.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pending-exception check runs after the wrapper is built but before it is returned, so a
  /// native error is thrown and never hidden behind a result.
  /// </summary>
  public DmqlQuery __deref__() {
    IntPtr cPtr = libretsPINVOKE.DmqlQueryPtr___deref__(swigCPtr);
    // A zero pointer yields null, and any other pointer is wrapped with false.
    DmqlQuery ret = (cPtr == IntPtr.Zero) ? null : new DmqlQuery(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards t's handle, or IntPtr.Zero for null, to the native reset.
  /// </summary>
  public void reset(DmqlQuery t) {
    libretsPINVOKE.DmqlQueryPtr_reset(swigCPtr, DmqlQuery.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetResource() {
    string ret = libretsPINVOKE.DmqlQueryPtr_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetResource(string resource) {
    libretsPINVOKE.DmqlQueryPtr_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClass() {
    string ret = libretsPINVOKE.DmqlQueryPtr_GetClass(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClass(string aClass) {
    libretsPINVOKE.DmqlQueryPtr_SetClass(swigCPtr, aClass);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike GetFields, this wraps the returned pointer with false, and it returns null for a zero
  /// pointer.
  /// </summary>
  public StringVector GetFieldsPtr() {
    IntPtr cPtr = libretsPINVOKE.DmqlQueryPtr_GetFieldsPtr(swigCPtr);
    StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped with true and is not checked for a zero pointer, so it is never null
  /// here.
  /// </summary>
  public SWIGTYPE_p_StringVectorPtr GetFields() {
    SWIGTYPE_p_StringVectorPtr ret = new SWIGTYPE_p_StringVectorPtr(libretsPINVOKE.DmqlQueryPtr_GetFields(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddField(string column) {
    libretsPINVOKE.DmqlQueryPtr_AddField(swigCPtr, column);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as GetFieldsPtr: null for a zero pointer, and otherwise a wrapper created with
  /// false.
  /// </summary>
  public DmqlCriterion GetCriterionPtr() {
    IntPtr cPtr = libretsPINVOKE.DmqlQueryPtr_GetCriterionPtr(swigCPtr);
    DmqlCriterion ret = (cPtr == IntPtr.Zero) ? null : new DmqlCriterion(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with true, like GetFields, and never null at this level.
  /// </summary>
  public DmqlCriterionPtr GetCriterion() {
    DmqlCriterionPtr ret = new DmqlCriterionPtr(libretsPINVOKE.DmqlQueryPtr_GetCriterion(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null criterion reaches the native side as IntPtr.Zero through getCPtr.
  /// </summary>
  public void SetCriterion(DmqlCriterionPtr criterion) {
    libretsPINVOKE.DmqlQueryPtr_SetCriterion(swigCPtr, DmqlCriterionPtr.getCPtr(criterion));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLimit() {
    int ret = libretsPINVOKE.DmqlQueryPtr_GetLimit(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLimit(int limit) {
    libretsPINVOKE.DmqlQueryPtr_SetLimit(swigCPtr, limit);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetOffset() {
    int ret = libretsPINVOKE.DmqlQueryPtr_GetOffset(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(int offset) {
    libretsPINVOKE.DmqlQueryPtr_SetOffset(swigCPtr, offset);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns an int that is cast straight to the enum, so a number with no named
  /// member still comes back as that number.
  /// </summary>
  public SearchRequest.CountType GetCountType() {
    SearchRequest.CountType ret = (SearchRequest.CountType)libretsPINVOKE.DmqlQueryPtr_GetCountType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum travels as its underlying int, the reverse of the cast in GetCountType.
  /// </summary>
  public void SetCountType(SearchRequest.CountType countType) {
    libretsPINVOKE.DmqlQueryPtr_SetCountType(swigCPtr, (int)countType);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a wrapper, created with false, around whatever stream pointer the native Print
  /// returns, so calls can be chained on the result.
  /// </summary>
  public SWIGTYPE_p_std__ostream Print(SWIGTYPE_p_std__ostream outputStream) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libretsPINVOKE.DmqlQueryPtr_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(outputStream)), false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
