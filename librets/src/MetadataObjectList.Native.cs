namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native half of MetadataObjectList: taking over a native list pointer, and freeing the list.
/// </summary>
public partial class MetadataObjectList {
  /// <summary>
  /// cMemoryOwn tells whether Dispose deletes the native list; its elements are never freed here.
  /// </summary>
  internal MetadataObjectList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataObjectList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
