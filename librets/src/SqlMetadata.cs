/*
 * Gives a managed class whose IsLookupColumn can be overridden in C# and then called from native
 * code. After the constructor creates the native object, SwigDirectorConnect uses reflection to
 * check whether the runtime type overrides IsLookupColumn. It registers a callback delegate only
 * when it does, and passes a null delegate otherwise. Native calls then reach the override through
 * SwigDirectorIsLookupColumn.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class SqlMetadata : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(SqlMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SqlMetadata() {
    Dispose();
  }

  public virtual bool IsLookupColumn(string tableName, string columnName) {
    bool ret = libretsPINVOKE.SqlMetadata_IsLookupColumn(swigCPtr, tableName, columnName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public delegate bool SwigDelegateSqlMetadata_0(string tableName, string columnName);

  /// <summary>
  /// Holds the callback delegate on this object, so the delegate stays referenced for as long as
  /// the wrapper does.
  /// </summary>
  private SwigDelegateSqlMetadata_0 swigDelegate0;

  public SqlMetadata() : this(libretsPINVOKE.new_SqlMetadata(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    // Must run after the native object exists, because connecting uses swigCPtr.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("IsLookupColumn", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSqlMetadata_0(SwigDirectorIsLookupColumn);
    libretsPINVOKE.SqlMetadata_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a subclass that overrides the method, DeclaringType is that subclass and the result is
    // true; for plain SqlMetadata it is SqlMetadata itself, and IsSubclassOf returns false for the
    // type itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SqlMetadata));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code enters here, and the virtual call dispatches to the derived override.
  /// </summary>
  private bool SwigDirectorIsLookupColumn(string tableName, string columnName) {
    return IsLookupColumn(tableName, columnName);
  }
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(string) };
}
}
