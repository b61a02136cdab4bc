namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class MetadataObject {
  /// <summary>
  /// The base is handed the upcast pointer; both wrappers share one ownership flag.
  /// </summary>
  internal MetadataObject(IntPtr cPtr, bool cMemoryOwn) : base(libretsPINVOKE.MetadataObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
