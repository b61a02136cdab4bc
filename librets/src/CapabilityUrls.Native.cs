/*
 * Wraps a native CapabilityUrls pointer; cMemoryOwn decides whether Dispose deletes the native
 * object or only drops the pointer.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class CapabilityUrls {
  internal CapabilityUrls(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_CapabilityUrls(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose a no-op, owned or not.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
