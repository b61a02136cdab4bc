namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Compiles SQL into the RETS queries; a caller reaches it through SqlToDmqlCompilerPtr.
/// </summary>
public partial class SqlToDmqlCompiler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SqlToDmqlCompiler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SqlToDmqlCompiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SqlToDmqlCompiler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libretsPINVOKE.delete_SqlToDmqlCompiler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The compiler asks the metadata held by metadata which columns are lookups; the table it names
  /// is the data source's "Resource:Class".
  /// </summary>
  public SqlToDmqlCompiler(SqlMetadataPtr metadata) : this(libretsPINVOKE.new_SqlToDmqlCompiler(SqlMetadataPtr.getCPtr(metadata)), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The kind of statement sqlToDmql read; values as the native QueryType.
  /// </summary>
  public enum QueryType {
    DMQL_QUERY,
    LOOKUP_QUERY,
    LOOKUP_COLUMNS_QUERY,
    GET_OBJECT_QUERY
  }
}

}
