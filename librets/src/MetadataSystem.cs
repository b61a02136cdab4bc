/*
 * Reads system-level metadata fields from a native object through one handle created in the
 * constructor. Every getter calls its native function, then rethrows any pending native exception
 * before returning the string or enum.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {

public partial class MetadataSystem : MetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so callers can pass an absent object on to native code.
  /// </summary>
  internal static HandleRef getCPtr(MetadataSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string GetSystemID() {
    string ret = libretsPINVOKE.MetadataSystem_GetSystemID(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSystemDescription() {
    string ret = libretsPINVOKE.MetadataSystem_GetSystemDescription(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetComments() {
    string ret = libretsPINVOKE.MetadataSystem_GetComments(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the resource and search help wrappers, this class does not override GetId, so calls to
  /// GetId resolve to MetadataElement's version.
  /// </summary>
  public override MetadataElement.MetadataType GetMetadataType() {
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataSystem_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataSystem() : this(libretsPINVOKE.new_MetadataSystem(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~MetadataSystem() {
    // Teardown is left to Dispose, so any cleanup placed there also runs when an unreferenced
    // instance is finalized.
    Dispose();
  }

}

}
