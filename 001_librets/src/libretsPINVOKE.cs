namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke declarations of the binding. The class is partial: the Metadata*List entry points
/// live in libretsPINVOKE.Lists.cs and the SQL compiler's in libretsPINVOKE.Sql.cs, all naming
/// DllName. Strings go in as LPStr; a string coming back is a malloc'd char* that the marshaller
/// frees.
/// </summary>
internal partial class libretsPINVOKE {
  internal const string DllName = "libretsnative";

  /// <summary>
  /// Native code reports an error by calling this back (kind is stub::ExceptionKind in
  /// librets_stub.h); the exception is parked until the check that follows the call.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void ExceptionDelegate(int kind, [MarshalAs(UnmanagedType.LPStr)] string message);

  /// <summary>
  /// Kept in a static field so the delegate the native side holds is never collected.
  /// </summary>
  static readonly ExceptionDelegate exceptionDelegate = SetPendingException;

  [DllImport(DllName, EntryPoint="SWIGRegisterExceptionCallback_librets")]
  static extern void SWIGRegisterExceptionCallback_librets(ExceptionDelegate callback);

  /// <summary>
  /// An explicit static constructor runs before the first call into this class, so the callback is
  /// registered before any native code can need it.
  /// </summary>
  static libretsPINVOKE() {
    SWIGRegisterExceptionCallback_librets(exceptionDelegate);
  }

  static void SetPendingException(int kind, string message) {
    switch (kind) {
      case 1: SWIGPendingException.Set(new ArgumentException(message)); break;
      case 2: SWIGPendingException.Set(new ArgumentOutOfRangeException(null, message)); break;
      case 3: SWIGPendingException.Set(new ArgumentNullException(null, message)); break;
      default: SWIGPendingException.Set(new ApplicationException(message)); break;
    }
  }

  /// <summary>
  /// The exception native code left for the current thread, rethrown by the check after each call.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;

    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// The first exception of a call is kept; a later one in the same call is dropped.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException == null)
        pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }
}

}
