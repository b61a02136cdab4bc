/*
 * Wraps a native smart-pointer object holding a SqlToDmqlCompiler and forwards calls through
 * libretsPINVOKE, rethrowing any exception the native side left pending. sqlToDmql passes the SQL
 * text to native code and returns a SqlToDmqlCompiler.QueryType. The Get*Query methods each return
 * a new owning pointer wrapper for one query kind.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class SqlToDmqlCompilerPtr : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(SqlToDmqlCompilerPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SqlToDmqlCompilerPtr() {
    Dispose();
  }

  public SqlToDmqlCompilerPtr() : this(libretsPINVOKE.new_SqlToDmqlCompilerPtr__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SqlToDmqlCompilerPtr(SqlToDmqlCompiler t) : this(libretsPINVOKE.new_SqlToDmqlCompilerPtr__SWIG_1(SqlToDmqlCompiler.getCPtr(t)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SqlToDmqlCompiler __deref__() {
    IntPtr cPtr = libretsPINVOKE.SqlToDmqlCompilerPtr___deref__(swigCPtr);
    // A zero pointer becomes null; the returned compiler wrapper does not own the native object.
    SqlToDmqlCompiler ret = (cPtr == IntPtr.Zero) ? null : new SqlToDmqlCompiler(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reset(SqlToDmqlCompiler t) {
    // Passes t's handle, or a zero handle when t is null.
    libretsPINVOKE.SqlToDmqlCompilerPtr_reset(swigCPtr, SqlToDmqlCompiler.getCPtr(t));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SqlToDmqlCompiler.QueryType sqlToDmql(string sql) {
    // The native result is an int, cast here to SqlToDmqlCompiler.QueryType.
    SqlToDmqlCompiler.QueryType ret = (SqlToDmqlCompiler.QueryType)libretsPINVOKE.SqlToDmqlCompilerPtr_sqlToDmql(swigCPtr, sql);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DmqlQueryPtr GetDmqlQuery() {
    // Each call builds a new DmqlQueryPtr that owns the native pointer object returned for it; the
    // same holds for the other three getters.
    DmqlQueryPtr ret = new DmqlQueryPtr(libretsPINVOKE.SqlToDmqlCompilerPtr_GetDmqlQuery(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GetObjectQueryPtr GetGetObjectQuery() {
    GetObjectQueryPtr ret = new GetObjectQueryPtr(libretsPINVOKE.SqlToDmqlCompilerPtr_GetGetObjectQuery(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LookupQueryPtr GetLookupQuery() {
    LookupQueryPtr ret = new LookupQueryPtr(libretsPINVOKE.SqlToDmqlCompilerPtr_GetLookupQuery(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LookupColumnsQueryPtr GetLookupColumnsQuery() {
    LookupColumnsQueryPtr ret = new LookupColumnsQueryPtr(libretsPINVOKE.SqlToDmqlCompilerPtr_GetLookupColumnsQuery(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
