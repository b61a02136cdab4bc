/*
 * Wraps a native lookup query. The constructor obtains a new native object, and each getter or
 * setter passes the handle to a matching libretsPINVOKE entry, then throws any exception that call
 * left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {
public partial class LookupQuery : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for as long as each native call that receives it is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LookupQuery obj) {
    // A null wrapper yields a zero pointer rather than a NullReferenceException, so LookupQueryPtr
    // can pass a null LookupQuery through.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LookupQuery() {
    Dispose();
  }

  public LookupQuery() : this(libretsPINVOKE.new_LookupQuery(), true) {
    // Checked right after construction, so a native failure surfaces as an exception from new
    // LookupQuery().
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetResource() {
    string ret = libretsPINVOKE.LookupQuery_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetResource(string resource) {
    libretsPINVOKE.LookupQuery_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLookup() {
    string ret = libretsPINVOKE.LookupQuery_GetLookup(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLookup(string lookup) {
    libretsPINVOKE.LookupQuery_SetLookup(swigCPtr, lookup);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
