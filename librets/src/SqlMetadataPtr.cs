/*
 * Wraps a native smart-pointer object holding SqlMetadata and forwards calls through
 * libretsPINVOKE, rethrowing any native exception left pending. Its constructors create an owning
 * wrapper, __deref__ gives a non-owning SqlMetadata view, and IsLookupColumn is forwarded to the
 * pointed-to object.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class SqlMetadataPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(SqlMetadataPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SqlMetadataPtr() {
    Dispose();
  }

  public SqlMetadataPtr() : this(libretsPINVOKE.new_SqlMetadataPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SqlMetadataPtr(SqlMetadata t) : this(libretsPINVOKE.new_SqlMetadataPtr__SWIG_1(SqlMetadata.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SqlMetadata __deref__() {
    IntPtr cPtr = libretsPINVOKE.SqlMetadataPtr___deref__(swigCPtr);
    // A zero pointer becomes null; false keeps the returned SqlMetadata from owning the native
    // object.
    SqlMetadata ret = (cPtr == IntPtr.Zero) ? null : new SqlMetadata(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset(SqlMetadata t) {
    // A null t is passed as a zero handle.
    libretsPINVOKE.SqlMetadataPtr_reset(swigCPtr, SqlMetadata.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsLookupColumn(string tableName, string columnName) {
    // Goes through the pointer's own native entry, not through the SqlMetadata wrapper.
    bool ret = libretsPINVOKE.SqlMetadataPtr_IsLookupColumn(swigCPtr, tableName, columnName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
