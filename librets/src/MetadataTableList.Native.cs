namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native half of MetadataTableList: taking over a native list pointer, and freeing the list.
/// </summary>
public partial class MetadataTableList {
  /// <summary>
  /// cMemoryOwn tells whether Dispose deletes the native list; its elements are never freed here.
  /// </summary>
  internal MetadataTableList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataTableList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
