namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class MetadataSystem {
  /// <summary>
  /// The base is handed the upcast pointer; both wrappers share one ownership flag.
  /// </summary>
  internal MetadataSystem(IntPtr cPtr, bool cMemoryOwn) : base(libretsPINVOKE.MetadataSystem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
