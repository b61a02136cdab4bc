/*
 * Declares the native entry points for a metadata object that answers whether a column is a lookup
 * column, for a compiler that turns a SQL string into query objects, and for a Ptr holder type of
 * each. A managed SqlMetadata subclass is wired in through director_connect, so native
 * IsLookupColumn calls can come back into managed code. The compiler's constructor takes a handle,
 * sqlToDmql takes the SQL text, and the four getters hand back query addresses as IntPtr.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The entry points of SqlMetadata, SqlMetadataPtr, SqlToDmqlCompiler and SqlToDmqlCompilerPtr
/// (stubs/librets/sql.cpp).
/// </summary>
internal partial class libretsPINVOKE {
  /// <summary>
  /// Each declaration here names its EntryPoint explicitly, so the managed method name could change
  /// without changing the native symbol it binds to.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_SqlMetadata")]
  public static extern IntPtr new_SqlMetadata();

  [DllImport(DllName, EntryPoint="delete_SqlMetadata")]
  public static extern void delete_SqlMetadata(HandleRef jarg1);

  /// <summary>
  /// The delegate goes over as a function pointer, or null when IsLookupColumn is not overridden.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlMetadata_director_connect")]
  public static extern void SqlMetadata_director_connect(HandleRef jarg1, SqlMetadata.SwigDelegateSqlMetadata_0 delegate0);

  /// <summary>
  /// Two strings in and a bool out; with no MarshalAs the bool crosses as a 4-byte integer, any
  /// nonzero value read as true.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlMetadata_IsLookupColumn")]
  public static extern bool SqlMetadata_IsLookupColumn(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// The two holder constructors differ by suffix only: __SWIG_0 takes nothing, __SWIG_1 takes one
  /// SqlMetadata handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_SqlMetadataPtr__SWIG_0")]
  public static extern IntPtr new_SqlMetadataPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_SqlMetadataPtr__SWIG_1")]
  public static extern IntPtr new_SqlMetadataPtr__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="delete_SqlMetadataPtr")]
  public static extern void delete_SqlMetadataPtr(HandleRef jarg1);

  /// <summary>
  /// Returns the held object's address as a bare IntPtr for the caller to wrap.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlMetadataPtr___deref__")]
  public static extern IntPtr SqlMetadataPtr___deref__(HandleRef jarg1);

  /// <summary>
  /// Points the holder at the object behind jarg2; jarg1 is the holder handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlMetadataPtr_reset")]
  public static extern void SqlMetadataPtr_reset(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint="SqlMetadataPtr_IsLookupColumn")]
  public static extern bool SqlMetadataPtr_IsLookupColumn(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// The compiler is built from one native handle passed as jarg1.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_SqlToDmqlCompiler")]
  public static extern IntPtr new_SqlToDmqlCompiler(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="delete_SqlToDmqlCompiler")]
  public static extern void delete_SqlToDmqlCompiler(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="new_SqlToDmqlCompilerPtr__SWIG_0")]
  public static extern IntPtr new_SqlToDmqlCompilerPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_SqlToDmqlCompilerPtr__SWIG_1")]
  public static extern IntPtr new_SqlToDmqlCompilerPtr__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="delete_SqlToDmqlCompilerPtr")]
  public static extern void delete_SqlToDmqlCompilerPtr(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr___deref__")]
  public static extern IntPtr SqlToDmqlCompilerPtr___deref__(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_reset")]
  public static extern void SqlToDmqlCompilerPtr_reset(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes the SQL text as a string and returns an int.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_sqlToDmql")]
  public static extern int SqlToDmqlCompilerPtr_sqlToDmql(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Four getters, each returning a bare query address: DMQL, GetObject, lookup and lookup-columns.
  /// </summary>
  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_GetDmqlQuery")]
  public static extern IntPtr SqlToDmqlCompilerPtr_GetDmqlQuery(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_GetGetObjectQuery")]
  public static extern IntPtr SqlToDmqlCompilerPtr_GetGetObjectQuery(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_GetLookupQuery")]
  public static extern IntPtr SqlToDmqlCompilerPtr_GetLookupQuery(HandleRef jarg1);

  [DllImport(DllName, EntryPoint="SqlToDmqlCompilerPtr_GetLookupColumnsQuery")]
  public static extern IntPtr SqlToDmqlCompilerPtr_GetLookupColumnsQuery(HandleRef jarg1);
}

}
