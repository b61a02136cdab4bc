/*
 * Holds a native reference to a LookupQuery and forwards the same resource and lookup accessors
 * through its own native entries, so callers can read and set fields without dereferencing. A
 * holder is built either with no argument or from a given query. reset changes what it holds, and
 * __deref__ returns a LookupQuery for the current target, or null when native code gives back a
 * zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {
public partial class LookupQueryPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LookupQueryPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LookupQueryPtr() {
    Dispose();
  }

  public LookupQueryPtr() : this(libretsPINVOKE.new_LookupQueryPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null t reaches native code as a zero pointer through LookupQuery.getCPtr.
  /// </summary>
  public LookupQueryPtr(LookupQuery t) : this(libretsPINVOKE.new_LookupQueryPtr__SWIG_1(LookupQuery.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public LookupQuery __deref__() {
    IntPtr cPtr = libretsPINVOKE.LookupQueryPtr___deref__(swigCPtr);
    // A zero pointer maps to null. Otherwise the wrapper is built with false as its second
    // argument, unlike the public constructors, which pass true.
    LookupQuery ret = (cPtr == IntPtr.Zero) ? null : new LookupQuery(cPtr, false);
    // ret is already built when this check runs, but it is discarded whenever an exception is
    // pending.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset(LookupQuery t) {
    // As in the constructor, a null t is passed on as a zero pointer.
    libretsPINVOKE.LookupQueryPtr_reset(swigCPtr, LookupQuery.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetResource() {
    string ret = libretsPINVOKE.LookupQueryPtr_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetResource(string resource) {
    libretsPINVOKE.LookupQueryPtr_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLookup() {
    string ret = libretsPINVOKE.LookupQueryPtr_GetLookup(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLookup(string lookup) {
    libretsPINVOKE.LookupQueryPtr_SetLookup(swigCPtr, lookup);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
