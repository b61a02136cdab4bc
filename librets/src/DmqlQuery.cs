/*
 * Builds a DMQL search query held in a native object: a resource and class to search, a list of
 * returned fields, a criterion, a limit, an offset and a count type. Each accessor passes swigCPtr
 * to its libretsPINVOKE counterpart and rethrows any pending native exception. Fields and the
 * criterion each have two readers. The ...Ptr form returns a wrapper constructed with false, or
 * null for a zero pointer. The plain form always returns a new holder constructed with true. Print
 * writes the query into a native output stream.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class DmqlQuery : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public DmqlQuery() : this(libretsPINVOKE.new_DmqlQuery(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(DmqlQuery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DmqlQuery() {
    Dispose();
  }

  public string GetResource() {
    string ret = libretsPINVOKE.DmqlQuery_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetResource(string resource) {
    libretsPINVOKE.DmqlQuery_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClass() {
    string ret = libretsPINVOKE.DmqlQuery_GetClass(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClass(string aClass) {
    libretsPINVOKE.DmqlQuery_SetClass(swigCPtr, aClass);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null instead of a StringVector wrapped around IntPtr.Zero.
  /// </summary>
  public StringVector GetFieldsPtr() {
    IntPtr cPtr = libretsPINVOKE.DmqlQuery_GetFieldsPtr(swigCPtr);
    StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetFieldsPtr, this never returns null. The result is always a new holder constructed
  /// with true, even when the native call returns a zero pointer.
  /// </summary>
  public SWIGTYPE_p_StringVectorPtr GetFields() {
    SWIGTYPE_p_StringVectorPtr ret = new SWIGTYPE_p_StringVectorPtr(libretsPINVOKE.DmqlQuery_GetFields(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call passes one column name to the native query.
  /// </summary>
  public void AddField(string column) {
    libretsPINVOKE.DmqlQuery_AddField(swigCPtr, column);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when no criterion is set. Otherwise it returns a wrapper constructed with false
  /// over the query's own criterion.
  /// </summary>
  public DmqlCriterion GetCriterionPtr() {
    IntPtr cPtr = libretsPINVOKE.DmqlQuery_GetCriterionPtr(swigCPtr);
    DmqlCriterion ret = (cPtr == IntPtr.Zero) ? null : new DmqlCriterion(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Always returns a new DmqlCriterionPtr constructed with true. Call __deref__ on it to reach the
  /// criterion itself, or call ToDmqlString on it directly.
  /// </summary>
  public DmqlCriterionPtr GetCriterion() {
    DmqlCriterionPtr ret = new DmqlCriterionPtr(libretsPINVOKE.DmqlQuery_GetCriterion(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null criterion reaches native code as IntPtr.Zero through DmqlCriterionPtr.getCPtr, rather
  /// than throwing here.
  /// </summary>
  public void SetCriterion(DmqlCriterionPtr criterion) {
    libretsPINVOKE.DmqlQuery_SetCriterion(swigCPtr, DmqlCriterionPtr.getCPtr(criterion));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLimit() {
    int ret = libretsPINVOKE.DmqlQuery_GetLimit(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// limit is not range-checked on this side, so zero or negative values reach the native query as
  /// given.
  /// </summary>
  public void SetLimit(int limit) {
    libretsPINVOKE.DmqlQuery_SetLimit(swigCPtr, limit);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetOffset() {
    int ret = libretsPINVOKE.DmqlQuery_GetOffset(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// offset, like limit, is forwarded without validation.
  /// </summary>
  public void SetOffset(int offset) {
    libretsPINVOKE.DmqlQuery_SetOffset(swigCPtr, offset);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to SearchRequest.CountType without a range check. A value with no named
  /// member becomes an unnamed enum value rather than causing an exception.
  /// </summary>
  public SearchRequest.CountType GetCountType() {
    SearchRequest.CountType ret = (SearchRequest.CountType)libretsPINVOKE.DmqlQuery_GetCountType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side receives the enum's underlying int value.
  /// </summary>
  public void SetCountType(SearchRequest.CountType countType) {
    libretsPINVOKE.DmqlQuery_SetCountType(swigCPtr, (int)countType);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the query into outputStream and returns a wrapper constructed with false around the
  /// returned stream pointer, so output can be chained.
  /// </summary>
  public virtual SWIGTYPE_p_std__ostream Print(SWIGTYPE_p_std__ostream outputStream) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libretsPINVOKE.DmqlQuery_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(outputStream)), false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
