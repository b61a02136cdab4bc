/*
 * Exposes a native lookup metadata record as a MetadataElement. It overrides GetId and
 * GetMetadataType so virtual calls reach the MetadataLookup native entries, and adds getters for
 * lookup name, visible name, version and date. Each string getter returns the native result as it
 * is, after throwing any pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {
public partial class MetadataLookup : MetadataElement {
  /// <summary>
  /// Separate from MetadataElement's private handle; only the methods declared here read it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Static, so the declared type at the call site picks which getCPtr runs.
  /// </summary>
  internal static HandleRef getCPtr(MetadataLookup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this body, C#'s finalizer chain runs ~MetadataElement, which calls Dispose a second
  /// time.
  /// </summary>
  ~MetadataLookup() {
    Dispose();
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataLookup_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLookupName() {
    string ret = libretsPINVOKE.MetadataLookup_GetLookupName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetVisibleName() {
    string ret = libretsPINVOKE.MetadataLookup_GetVisibleName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetVersion() {
    string ret = libretsPINVOKE.MetadataLookup_GetVersion(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDate() {
    // The date comes back as text and is not parsed into a DateTime here.
    string ret = libretsPINVOKE.MetadataLookup_GetDate(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    // Cast without a range check, as in the base method.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataLookup_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataLookup() : this(libretsPINVOKE.new_MetadataLookup(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
