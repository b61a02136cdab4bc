/*
 * Wraps a native pointer object that holds a DmqlCriterion, so .NET code can hold, replace and
 * render a criterion through it. Both constructors chain with true. __deref__ exposes the held
 * criterion as a wrapper constructed with false. ToDmql and ToDmqlString act on the held criterion
 * through the pointer object itself.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class DmqlCriterionPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public DmqlCriterionPtr() : this(libretsPINVOKE.new_DmqlCriterionPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// When t is null, getCPtr passes IntPtr.Zero to the native constructor instead of throwing.
  /// </summary>
  public DmqlCriterionPtr(DmqlCriterion t) : this(libretsPINVOKE.new_DmqlCriterionPtr__SWIG_1(DmqlCriterion.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(DmqlCriterionPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DmqlCriterionPtr() {
    Dispose();
  }

  /// <summary>
  /// Returns null when the holder points at nothing. Otherwise it returns a new DmqlCriterion
  /// constructed with false over the object the holder points at.
  /// </summary>
  public DmqlCriterion __deref__() {
    IntPtr cPtr = libretsPINVOKE.DmqlCriterionPtr___deref__(swigCPtr);
    DmqlCriterion ret = (cPtr == IntPtr.Zero) ? null : new DmqlCriterion(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Points the holder at t's native object; a null t sends IntPtr.Zero.
  /// </summary>
  public void reset(DmqlCriterion t) {
    libretsPINVOKE.DmqlCriterionPtr_reset(swigCPtr, DmqlCriterion.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Renders the held criterion into outputStream. The returned stream wrapper is constructed with
  /// false, the same as in DmqlCriterion.ToDmql.
  /// </summary>
  public SWIGTYPE_p_std__ostream ToDmql(SWIGTYPE_p_std__ostream outputStream) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libretsPINVOKE.DmqlCriterionPtr_ToDmql(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(outputStream)), false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToDmqlString() {
    string ret = libretsPINVOKE.DmqlCriterionPtr_ToDmqlString(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
