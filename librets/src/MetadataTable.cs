using System;
using System.Runtime.InteropServices;

namespace librets {

/// <summary>
/// A table (field) of a metadata class; its kind is TABLE and its id the SystemName attribute.
/// </summary>
public class MetadataTable : MetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is handed the upcast pointer; both wrappers share one ownership flag.
  /// </summary>
  internal MetadataTable(IntPtr cPtr, bool cMemoryOwn) : base(libretsPINVOKE.MetadataTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MetadataTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MetadataTable() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_MetadataTable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public MetadataTable() : this(libretsPINVOKE.new_MetadataTable(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
