/*
 * Exposes a native object response as a managed enumerable. NextObject pulls one descriptor at a
 * time from the native side, and GetEnumerator hands this response to an
 * ObjectDescriptorEnumerator.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class GetObjectResponse : System.Collections.IEnumerable
    , IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(GetObjectResponse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GetObjectResponse() {
    Dispose();
  }

  /// <summary>
  /// A new ObjectDescriptorEnumerator is created for every call, each bound to this same response.
  /// </summary>
  public System.Collections.IEnumerator GetEnumerator() {
    return new ObjectDescriptorEnumerator(this);
  }

  /// <summary>
  /// A zero pointer from the native side becomes null, and any other descriptor is wrapped with
  /// false.
  /// </summary>
  public ObjectDescriptor NextObject() {
    IntPtr cPtr = libretsPINVOKE.GetObjectResponse_NextObject(swigCPtr);
    ObjectDescriptor ret = (cPtr == IntPtr.Zero) ? null : new ObjectDescriptor(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GetObjectResponse() : this(libretsPINVOKE.new_GetObjectResponse(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
