/*
 * Wraps one native object descriptor; if it is never disposed, the finalizer calls Dispose, which
 * deletes the descriptor once when owned and then turns finalization off.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One object of a GetObject response, handed out by GetObjectResponse.NextObject.
/// </summary>
public class ObjectDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ObjectDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a native call receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ObjectDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObjectDescriptor() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_ObjectDescriptor(swigCPtr);
        }
        // From here on, both the finalizer and any further Dispose find nothing to free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
