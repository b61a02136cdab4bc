/*
 * Wraps a native query that carries a resource name and a class name, each with a getter and a
 * setter. Every public member checks for a pending native exception after its call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class LookupColumnsQuery : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(LookupColumnsQuery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LookupColumnsQuery() {
    Dispose();
  }

  /// <summary>
  /// Creates a new native query and chains with true.
  /// </summary>
  public LookupColumnsQuery() : this(libretsPINVOKE.new_LookupColumnsQuery(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetResource() {
    string ret = libretsPINVOKE.LookupColumnsQuery_GetResource(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is handed to native code as is; no checks happen here.
  /// </summary>
  public void SetResource(string resource) {
    libretsPINVOKE.LookupColumnsQuery_SetResource(swigCPtr, resource);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClass() {
    string ret = libretsPINVOKE.LookupColumnsQuery_GetClass(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter is named aClass because class is a reserved word in C#.
  /// </summary>
  public void SetClass(string aClass) {
    libretsPINVOKE.LookupColumnsQuery_SetClass(swigCPtr, aClass);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
