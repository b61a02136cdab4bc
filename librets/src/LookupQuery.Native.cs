/*
 * Adopts a native LookupQuery pointer; Dispose deletes the query only if cMemoryOwn was true and
 * it has not been deleted yet.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LookupQuery {
  internal LookupQuery(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_LookupQuery(swigCPtr);
        }
        // The handle is cleared even when not owned, so this wrapper stops referring to the native
        // query.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
