/*
 * Carries an opaque native string-list pointer and frees the list once, when owned, through
 * Dispose, whether Dispose is called directly or from the finalizer; the protected constructor
 * yields an instance that points nowhere.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque pointer to a native copy of a string list (DmqlQuery.GetFields); when owned, disposing
/// it releases the copy.
/// </summary>
public class SWIGTYPE_p_StringVectorPtr : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwn;

  internal SWIGTYPE_p_StringVectorPtr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Ownership stays false and the handle zero, so disposing such an instance deletes nothing.
  /// </summary>
  protected SWIGTYPE_p_StringVectorPtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_StringVectorPtr obj) {
    // A null wrapper maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SWIGTYPE_p_StringVectorPtr() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached once per owned list; the flag is cleared first so a repeat or finalizer call
          // skips it.
          libretsPINVOKE.delete_StringVectorPtr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
