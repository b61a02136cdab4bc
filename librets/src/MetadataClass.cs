/*
 * Exposes a native metadata class record as a MetadataElement. GetId and GetMetadataType override
 * the base, so calls through a MetadataElement reference reach the MetadataClass native entries.
 * The class name, standard name and description getters belong to this type alone. Each call
 * throws any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {
public partial class MetadataClass : MetadataElement {
  /// <summary>
  /// Separate from the private handle in MetadataElement: methods declared here read this one, and
  /// inherited non-virtual ones read the base field.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Static, so which getCPtr runs depends on the declared type at the call site, not the runtime
  /// type.
  /// </summary>
  internal static HandleRef getCPtr(MetadataClass obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// C# chains finalizers, so ~MetadataElement runs after this body and calls Dispose again, and
  /// Dispose has to tolerate that second call.
  /// </summary>
  ~MetadataClass() {
    Dispose();
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataClass_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetClassName() {
    string ret = libretsPINVOKE.MetadataClass_GetClassName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStandardName() {
    string ret = libretsPINVOKE.MetadataClass_GetStandardName(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDescription() {
    string ret = libretsPINVOKE.MetadataClass_GetDescription(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    // The native integer is cast without a range check, so 2 becomes CLASS and an unknown value
    // stays an unnamed MetadataType.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataClass_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataClass() : this(libretsPINVOKE.new_MetadataClass(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
