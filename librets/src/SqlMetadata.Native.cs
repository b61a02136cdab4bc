namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class SqlMetadata {
  internal SqlMetadata(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Freeing an owned wrapper also disconnects its IsLookupColumn override, whose delegate goes with
  /// it: a SqlMetadataPtr still holding the native object then gets the base answer, false. So keep
  /// a subclass alive while a compiler consults it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_SqlMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
