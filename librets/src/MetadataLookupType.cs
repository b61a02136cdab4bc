/*
 * Wraps a native lookup-type metadata element so managed code can read its id and its value, long
 * value and short value as strings. Each accessor passes the stored native handle to a matching
 * libretsPINVOKE function. It then throws any exception the native call left pending, so callers
 * never get a return value from a failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {

public partial class MetadataLookupType : MetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null object becomes a handle around
  /// IntPtr.Zero, so native code receives a null pointer instead of managed code throwing.
  /// </summary>
  internal static HandleRef getCPtr(MetadataLookupType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MetadataLookupType() {
    Dispose();
  }

  public override string GetId() {
    string ret = libretsPINVOKE.MetadataLookupType_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValue() {
    string ret = libretsPINVOKE.MetadataLookupType_GetValue(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLongValue() {
    string ret = libretsPINVOKE.MetadataLookupType_GetLongValue(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetShortValue() {
    string ret = libretsPINVOKE.MetadataLookupType_GetShortValue(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override MetadataElement.MetadataType GetMetadataType() {
    // The native integer is cast straight to the enum, and C# does not range-check that cast.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataLookupType_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MetadataLookupType() : this(libretsPINVOKE.new_MetadataLookupType(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
