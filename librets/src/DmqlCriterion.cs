/*
 * Wraps a native search criterion that renders itself as DMQL text, either into a native output
 * stream or as a returned string. Both paths rethrow any pending native exception after the call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class DmqlCriterion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(DmqlCriterion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DmqlCriterion() {
    Dispose();
  }

  /// <summary>
  /// Writes this criterion into outputStream and returns a wrapper constructed with false around
  /// the stream pointer the native call hands back, so further writes can be chained.
  /// </summary>
  public virtual SWIGTYPE_p_std__ostream ToDmql(SWIGTYPE_p_std__ostream outputStream) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libretsPINVOKE.DmqlCriterion_ToDmql(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(outputStream)), false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToDmqlString() {
    string ret = libretsPINVOKE.DmqlCriterion_ToDmqlString(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
