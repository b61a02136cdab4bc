/*
 * Exposes a native search help record to managed code. Each accessor forwards the stored handle to
 * its matching libretsPINVOKE call. Native errors are flagged rather than thrown, so each accessor
 * checks SWIGPendingException right after the call, and a failure surfaces as a managed exception
 * instead of a returned value.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {

public partial class MetadataSearchHelp : MetadataElement {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each native call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(MetadataSearchHelp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataSearchHelp_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSearchHelpID() {
    string ret = libretsPINVOKE.MetadataSearchHelp_GetSearchHelpID(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValue() {
    string ret = libretsPINVOKE.MetadataSearchHelp_GetValue(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataSearchHelp_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataSearchHelp() : this(libretsPINVOKE.new_MetadataSearchHelp(), true) {
    // This runs after the native pointer is obtained, so a failed native construction throws
    // instead of handing back a constructed wrapper.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~MetadataSearchHelp() {
    Dispose();
  }

}

}
