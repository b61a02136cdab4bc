/*
 * Wraps a native search result set: the public constructor creates and owns an empty one, the
 * internal one adopts an existing pointer, and Dispose frees an owned set once.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The rows of a search; read through SearchResultSetAPtr.
/// </summary>
public class SearchResultSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchResultSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SearchResultSet obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchResultSet() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_SearchResultSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The native set is gone or not owned, so the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Owns the new, empty native result set.
  /// </summary>
  public SearchResultSet() : this(libretsPINVOKE.new_SearchResultSet(), true) {
    // A native error raised while creating the set surfaces here as a managed exception thrown
    // from the constructor.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
