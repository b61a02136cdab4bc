/*
 * Wraps a native resource metadata record. Each getter passes the held native handle to its
 * libretsPINVOKE entry point, then checks SWIGPendingException and rethrows any recorded native
 * error before returning the value. The handle is obtained through new_MetadataResource in the
 * constructor and is shared by every call.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {

public partial class MetadataResource : MetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// Gives native calls a handle for any instance; a null argument becomes a zero pointer instead
  /// of causing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(MetadataResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataResource_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetResourceID() {
    string ret = libretsPINVOKE.MetadataResource_GetResourceID(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStandardName() {
    string ret = libretsPINVOKE.MetadataResource_GetStandardName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetKeyField() {
    string ret = libretsPINVOKE.MetadataResource_GetKeyField(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    // The native integer is cast straight to the enum with no range check, so an unknown value
    // comes back as an undefined member rather than failing.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataResource_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataResource() : this(libretsPINVOKE.new_MetadataResource(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~MetadataResource() {
    Dispose();
  }

}

}
