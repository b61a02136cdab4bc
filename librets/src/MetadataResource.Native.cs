namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class MetadataResource {
  /// <summary>
  /// The base is handed the upcast pointer; both wrappers share one ownership flag.
  /// </summary>
  internal MetadataResource(IntPtr cPtr, bool cMemoryOwn) : base(libretsPINVOKE.MetadataResource_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataResource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
