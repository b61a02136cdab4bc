/*
 * Wraps a native metadata object entry so managed code can read its id, object type, MIME type,
 * visible name and description as strings. Every getter hands the stored native handle to its
 * matching libretsPINVOKE function. It checks for a pending native exception right after the call
 * and throws it instead of returning. The finalizer routes cleanup through Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {

public partial class MetadataObject : MetadataElement {
  /// <summary>
  /// The native pointer this wrapper reads through. HandleRef keeps this object reachable until
  /// each native call returns.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(MetadataObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MetadataObject() {
    Dispose();
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataObject_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetObjectType() {
    string ret = libretsPINVOKE.MetadataObject_GetObjectType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetMIMEType() {
    string ret = libretsPINVOKE.MetadataObject_GetMIMEType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetVisibleName() {
    string ret = libretsPINVOKE.MetadataObject_GetVisibleName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDescription() {
    string ret = libretsPINVOKE.MetadataObject_GetDescription(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    // There is no range check on this cast, so a native value outside the enum still converts.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataObject_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending check runs after native construction, so a failure reported there throws from this
  /// constructor.
  /// </summary>
  public MetadataObject() : this(libretsPINVOKE.new_MetadataObject(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
