// The list tests tell elements apart by their native pointers (getCPtr).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("librets.Tests")]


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
  /// <summary>
  /// Every DllImport in the three parts of this class names this constant, so the native library is
  /// renamed in one place; when probing, the runtime adds the platform's file extension and, on
  /// some platforms, a prefix.
  /// </summary>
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

  /// <summary>
  /// Private and called only from the static constructor below, which the runtime runs at most once
  /// per application domain, so the callback is registered a single time.
  /// </summary>
  [DllImport(DllName, EntryPoint="SWIGRegisterExceptionCallback_librets")]
  static extern void SWIGRegisterExceptionCallback_librets(ExceptionDelegate callback);

  /// <summary>
  /// An explicit static constructor runs before the first call into this class, so the callback is
  /// registered before any native code can need it.
  /// </summary>
  static libretsPINVOKE() {
    // If libretsnative cannot be found or lacks this entry point, the exception escapes the static
    // constructor, and every later use of libretsPINVOKE throws TypeInitializationException
    // instead of retrying the load.
    SWIGRegisterExceptionCallback_librets(exceptionDelegate);
  }

  /// <summary>
  /// Turns the kind number passed by native code into a .NET exception and parks it: 1 gives
  /// ArgumentException, 2 ArgumentOutOfRangeException, 3 ArgumentNullException and any other value
  /// ApplicationException, each carrying the native text as its message. Nothing is thrown here;
  /// the exception waits until control is back in managed code after the call.
  /// </summary>
  static void SetPendingException(int kind, string message) {
    switch (kind) {
      case 1: SWIGPendingException.Set(new ArgumentException(message)); break;
      // The parameter name is null, so the message is the native text with no parameter line
      // added; StringVector's indexer surfaces this type when native code reports kind 2 for a bad
      // index.
      case 2: SWIGPendingException.Set(new ArgumentOutOfRangeException(null, message)); break;
      case 3: SWIGPendingException.Set(new ArgumentNullException(null, message)); break;
      // Kind 0, negative kinds and any kind above 3 all land here, so a kind that this switch has
      // no case for shows up as ApplicationException.
      default: SWIGPendingException.Set(new ApplicationException(message)); break;
    }
  }

  /// <summary>
  /// The exception native code left for the current thread, rethrown by the check after each call.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so an error from one thread's native call is
    /// never seen by another thread's check; in turn, native code has to run the callback on the
    /// calling thread, during the call, for the check to find it.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// StringVector tests this after each native call and calls Retrieve only when it is true,
    /// because Retrieve returns null on an empty slot and throwing null raises
    /// NullReferenceException.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// The first exception of a call is kept; a later one in the same call is dropped.
    /// </summary>
    public static void Set(Exception e) {
      // Example: if one call reports kind 2 and then kind 1, the caller gets the
      // ArgumentOutOfRangeException and the ArgumentException is discarded; a slot left full by a
      // call nobody checked would also swallow the next call's error.
      if (pendingException == null)
        pendingException = e;
    }

    public static Exception Retrieve() {
      // Reading and clearing together leaves the slot empty before the exception is thrown, so the
      // next call on this thread starts with nothing pending.
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  // The entry points of stubs/librets (core, capability, query, getobject, responses, metadata .cpp).
  [DllImport(DllName, EntryPoint="new_CapabilityUrls")]
  public static extern IntPtr new_CapabilityUrls(string baseUrl);

  /// <summary>
  /// Frees an object made by new_CapabilityUrls; the HandleRef keeps the managed wrapper reachable
  /// until the call returns, and each address should reach this only once.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_CapabilityUrls")]
  public static extern void delete_CapabilityUrls(HandleRef self);

  /// <summary>
  /// Ten URLs have a setter and a getter each, in the order Action, ChangePassword, GetObject,
  /// Login, LoginComplete, Logout, Search, GetMetadata, ServerInformation, Update; every setter
  /// takes one string and returns nothing.
  /// </summary>
  [DllImport(DllName, EntryPoint="CapabilityUrls_SetActionUrl")]
  public static extern void CapabilityUrls_SetActionUrl(HandleRef self, string url);

  /// <summary>
  /// Each call marshals a new managed string, so two reads of the same URL give equal strings that
  /// are distinct objects; compare them with string equality, not by reference.
  /// </summary>
  [DllImport(DllName, EntryPoint="CapabilityUrls_GetActionUrl")]
  public static extern string CapabilityUrls_GetActionUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetChangePasswordUrl")]
  public static extern void CapabilityUrls_SetChangePasswordUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetChangePasswordUrl")]
  public static extern string CapabilityUrls_GetChangePasswordUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetGetObjectUrl")]
  public static extern void CapabilityUrls_SetGetObjectUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetGetObjectUrl")]
  public static extern string CapabilityUrls_GetGetObjectUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetLoginUrl")]
  public static extern void CapabilityUrls_SetLoginUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetLoginUrl")]
  public static extern string CapabilityUrls_GetLoginUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetLoginCompleteUrl")]
  public static extern void CapabilityUrls_SetLoginCompleteUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetLoginCompleteUrl")]
  public static extern string CapabilityUrls_GetLoginCompleteUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetLogoutUrl")]
  public static extern void CapabilityUrls_SetLogoutUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetLogoutUrl")]
  public static extern string CapabilityUrls_GetLogoutUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetSearchUrl")]
  public static extern void CapabilityUrls_SetSearchUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetSearchUrl")]
  public static extern string CapabilityUrls_GetSearchUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetGetMetadataUrl")]
  public static extern void CapabilityUrls_SetGetMetadataUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetGetMetadataUrl")]
  public static extern string CapabilityUrls_GetGetMetadataUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetServerInformationUrl")]
  public static extern void CapabilityUrls_SetServerInformationUrl(HandleRef self, string url);

  [DllImport(DllName, EntryPoint="CapabilityUrls_GetServerInformationUrl")]
  public static extern string CapabilityUrls_GetServerInformationUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="CapabilityUrls_SetUpdateUrl")]
  public static extern void CapabilityUrls_SetUpdateUrl(HandleRef self, string url);

  /// <summary>
  /// Last of the CapabilityUrls pairs; LoginResponse further down exposes getters for the same ten
  /// URLs in the same order, with no setters.
  /// </summary>
  [DllImport(DllName, EntryPoint="CapabilityUrls_GetUpdateUrl")]
  public static extern string CapabilityUrls_GetUpdateUrl(HandleRef self);

  /// <summary>
  /// DmqlQuery comes with a plain constructor and delete plus a Ptr holder type; every accessor
  /// exists twice, once taking a DmqlQuery handle and once, further down, a DmqlQueryPtr handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_DmqlQuery")]
  public static extern IntPtr new_DmqlQuery();

  [DllImport(DllName, EntryPoint="delete_DmqlQuery")]
  public static extern void delete_DmqlQuery(HandleRef self);

  /// <summary>
  /// The two holder constructors differ by suffix only: __SWIG_0 takes nothing and __SWIG_1 takes
  /// one DmqlQuery handle, t.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_DmqlQueryPtr__SWIG_0")]
  public static extern IntPtr new_DmqlQueryPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_DmqlQueryPtr__SWIG_1")]
  public static extern IntPtr new_DmqlQueryPtr__SWIG_1(HandleRef t);

  /// <summary>
  /// Returns the held query's address as IntPtr, letting a caller use the DmqlQuery_ entry points
  /// on the object inside a holder.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQueryPtr___deref__")]
  public static extern IntPtr DmqlQueryPtr___deref__(HandleRef self);

  /// <summary>
  /// Points the holder at t; self is the holder handle and t a DmqlQuery handle, so the two
  /// arguments may not be swapped.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQueryPtr_reset")]
  public static extern void DmqlQueryPtr_reset(HandleRef self, HandleRef t);

  /// <summary>
  /// Frees the holder, which is a separate native object from the DmqlQuery it holds and has its
  /// own delete.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_DmqlQueryPtr")]
  public static extern void delete_DmqlQueryPtr(HandleRef self);

  /// <summary>
  /// From here to Print, self is a DmqlQuery handle; the matching DmqlQueryPtr_ calls below take a
  /// holder handle instead, and a handle of the wrong kind gives native code a pointer to a
  /// different type.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_GetResource")]
  public static extern string DmqlQuery_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_SetResource")]
  public static extern void DmqlQuery_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="DmqlQuery_GetClass")]
  public static extern string DmqlQuery_GetClass(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_SetClass")]
  public static extern void DmqlQuery_SetClass(HandleRef self, string aClass);

  /// <summary>
  /// Both field getters return a bare address that the caller wraps as a list such as StringVector;
  /// neither reports a count, which the wrapped list gives through its own size call.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_GetFieldsPtr")]
  public static extern IntPtr DmqlQuery_GetFieldsPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_GetFields")]
  public static extern IntPtr DmqlQuery_GetFields(HandleRef self);

  /// <summary>
  /// Adds one column name per call, so selecting three fields takes three calls.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_AddField")]
  public static extern void DmqlQuery_AddField(HandleRef self, string column);

  /// <summary>
  /// The criterion getters mirror the field getters: two of them, each returning a bare address.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_GetCriterionPtr")]
  public static extern IntPtr DmqlQuery_GetCriterionPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_GetCriterion")]
  public static extern IntPtr DmqlQuery_GetCriterion(HandleRef self);

  /// <summary>
  /// Passes the native address behind criterion; the HandleRef keeps the managed criterion wrapper
  /// reachable only for the length of this call.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_SetCriterion")]
  public static extern void DmqlQuery_SetCriterion(HandleRef self, HandleRef criterion);

  /// <summary>
  /// Limit and offset cross as plain signed ints in both directions, with no range check on the
  /// managed side.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_GetLimit")]
  public static extern int DmqlQuery_GetLimit(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_SetLimit")]
  public static extern void DmqlQuery_SetLimit(HandleRef self, int limit);

  [DllImport(DllName, EntryPoint="DmqlQuery_GetOffset")]
  public static extern int DmqlQuery_GetOffset(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_SetOffset")]
  public static extern void DmqlQuery_SetOffset(HandleRef self, int offset);

  /// <summary>
  /// The count type is a bare int here, so any value a caller supplies reaches native code
  /// unchanged.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_GetCountType")]
  public static extern int DmqlQuery_GetCountType(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQuery_SetCountType")]
  public static extern void DmqlQuery_SetCountType(HandleRef self, int countType);

  /// <summary>
  /// Takes the handle of an output stream object and returns an IntPtr rather than void.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQuery_Print")]
  public static extern IntPtr DmqlQuery_Print(HandleRef self, HandleRef outputStream);

  /// <summary>
  /// Holder variants of the seventeen DmqlQuery_ entry points, with the same names after the
  /// prefix, the same order and the same argument types.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetResource")]
  public static extern string DmqlQueryPtr_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetResource")]
  public static extern void DmqlQueryPtr_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetClass")]
  public static extern string DmqlQueryPtr_GetClass(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetClass")]
  public static extern void DmqlQueryPtr_SetClass(HandleRef self, string aClass);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetFieldsPtr")]
  public static extern IntPtr DmqlQueryPtr_GetFieldsPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetFields")]
  public static extern IntPtr DmqlQueryPtr_GetFields(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_AddField")]
  public static extern void DmqlQueryPtr_AddField(HandleRef self, string column);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetCriterionPtr")]
  public static extern IntPtr DmqlQueryPtr_GetCriterionPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetCriterion")]
  public static extern IntPtr DmqlQueryPtr_GetCriterion(HandleRef self);

  /// <summary>
  /// Takes a holder handle as self and a criterion handle second, so the two arguments are handles
  /// of different native types.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetCriterion")]
  public static extern void DmqlQueryPtr_SetCriterion(HandleRef self, HandleRef criterion);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetLimit")]
  public static extern int DmqlQueryPtr_GetLimit(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetLimit")]
  public static extern void DmqlQueryPtr_SetLimit(HandleRef self, int limit);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetOffset")]
  public static extern int DmqlQueryPtr_GetOffset(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetOffset")]
  public static extern void DmqlQueryPtr_SetOffset(HandleRef self, int offset);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_GetCountType")]
  public static extern int DmqlQueryPtr_GetCountType(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlQueryPtr_SetCountType")]
  public static extern void DmqlQueryPtr_SetCountType(HandleRef self, int countType);

  /// <summary>
  /// Last holder variant; like DmqlQuery_Print it takes a stream handle and returns an address.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlQueryPtr_Print")]
  public static extern IntPtr DmqlQueryPtr_Print(HandleRef self, HandleRef outputStream);

  /// <summary>
  /// DmqlCriterion has a delete and a Ptr holder with the same five calls as the DmqlQuery holder:
  /// two constructors, dereference, reset and delete.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_DmqlCriterion")]
  public static extern void delete_DmqlCriterion(HandleRef self);

  [DllImport(DllName, EntryPoint="new_DmqlCriterionPtr__SWIG_0")]
  public static extern IntPtr new_DmqlCriterionPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_DmqlCriterionPtr__SWIG_1")]
  public static extern IntPtr new_DmqlCriterionPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="DmqlCriterionPtr___deref__")]
  public static extern IntPtr DmqlCriterionPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="DmqlCriterionPtr_reset")]
  public static extern void DmqlCriterionPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_DmqlCriterionPtr")]
  public static extern void delete_DmqlCriterionPtr(HandleRef self);

  /// <summary>
  /// Two ways to render a criterion: into a stream given by handle, returning an address, or as a
  /// string returned directly.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlCriterion_ToDmql")]
  public static extern IntPtr DmqlCriterion_ToDmql(HandleRef self, HandleRef outputStream);

  [DllImport(DllName, EntryPoint="DmqlCriterion_ToDmqlString")]
  public static extern string DmqlCriterion_ToDmqlString(HandleRef self);

  /// <summary>
  /// Holder versions of the two render calls, taking a DmqlCriterionPtr handle as self.
  /// </summary>
  [DllImport(DllName, EntryPoint="DmqlCriterionPtr_ToDmql")]
  public static extern IntPtr DmqlCriterionPtr_ToDmql(HandleRef self, HandleRef outputStream);

  [DllImport(DllName, EntryPoint="DmqlCriterionPtr_ToDmqlString")]
  public static extern string DmqlCriterionPtr_ToDmqlString(HandleRef self);

  /// <summary>
  /// LookupQuery carries two strings, a resource and a lookup, each with a getter and setter, plus
  /// the constructor, delete and holder calls.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_LookupQuery")]
  public static extern IntPtr new_LookupQuery();

  [DllImport(DllName, EntryPoint="delete_LookupQuery")]
  public static extern void delete_LookupQuery(HandleRef self);

  [DllImport(DllName, EntryPoint="new_LookupQueryPtr__SWIG_0")]
  public static extern IntPtr new_LookupQueryPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_LookupQueryPtr__SWIG_1")]
  public static extern IntPtr new_LookupQueryPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="LookupQueryPtr___deref__")]
  public static extern IntPtr LookupQueryPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQueryPtr_reset")]
  public static extern void LookupQueryPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_LookupQueryPtr")]
  public static extern void delete_LookupQueryPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQuery_GetResource")]
  public static extern string LookupQuery_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQuery_SetResource")]
  public static extern void LookupQuery_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="LookupQuery_GetLookup")]
  public static extern string LookupQuery_GetLookup(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQuery_SetLookup")]
  public static extern void LookupQuery_SetLookup(HandleRef self, string lookup);

  /// <summary>
  /// Holder versions of the four LookupQuery accessors, taking a LookupQueryPtr handle as self.
  /// </summary>
  [DllImport(DllName, EntryPoint="LookupQueryPtr_GetResource")]
  public static extern string LookupQueryPtr_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQueryPtr_SetResource")]
  public static extern void LookupQueryPtr_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="LookupQueryPtr_GetLookup")]
  public static extern string LookupQueryPtr_GetLookup(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupQueryPtr_SetLookup")]
  public static extern void LookupQueryPtr_SetLookup(HandleRef self, string lookup);

  /// <summary>
  /// LookupColumnsQuery follows the LookupQuery layout with a class string in place of the lookup
  /// string.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_LookupColumnsQuery")]
  public static extern IntPtr new_LookupColumnsQuery();

  [DllImport(DllName, EntryPoint="delete_LookupColumnsQuery")]
  public static extern void delete_LookupColumnsQuery(HandleRef self);

  [DllImport(DllName, EntryPoint="new_LookupColumnsQueryPtr__SWIG_0")]
  public static extern IntPtr new_LookupColumnsQueryPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_LookupColumnsQueryPtr__SWIG_1")]
  public static extern IntPtr new_LookupColumnsQueryPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr___deref__")]
  public static extern IntPtr LookupColumnsQueryPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr_reset")]
  public static extern void LookupColumnsQueryPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_LookupColumnsQueryPtr")]
  public static extern void delete_LookupColumnsQueryPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQuery_GetResource")]
  public static extern string LookupColumnsQuery_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQuery_SetResource")]
  public static extern void LookupColumnsQuery_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="LookupColumnsQuery_GetClass")]
  public static extern string LookupColumnsQuery_GetClass(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQuery_SetClass")]
  public static extern void LookupColumnsQuery_SetClass(HandleRef self, string aClass);

  /// <summary>
  /// Holder versions of the four LookupColumnsQuery accessors.
  /// </summary>
  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr_GetResource")]
  public static extern string LookupColumnsQueryPtr_GetResource(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr_SetResource")]
  public static extern void LookupColumnsQueryPtr_SetResource(HandleRef self, string resource);

  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr_GetClass")]
  public static extern string LookupColumnsQueryPtr_GetClass(HandleRef self);

  [DllImport(DllName, EntryPoint="LookupColumnsQueryPtr_SetClass")]
  public static extern void LookupColumnsQueryPtr_SetClass(HandleRef self, string aClass);

  /// <summary>
  /// GetObjectQuery is reached through its delete and holder calls;
  /// SqlToDmqlCompilerPtr_GetGetObjectQuery in the SQL part is one source of its address.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_GetObjectQuery")]
  public static extern void delete_GetObjectQuery(HandleRef self);

  [DllImport(DllName, EntryPoint="new_GetObjectQueryPtr__SWIG_0")]
  public static extern IntPtr new_GetObjectQueryPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_GetObjectQueryPtr__SWIG_1")]
  public static extern IntPtr new_GetObjectQueryPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="GetObjectQueryPtr___deref__")]
  public static extern IntPtr GetObjectQueryPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="GetObjectQueryPtr_reset")]
  public static extern void GetObjectQueryPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_GetObjectQueryPtr")]
  public static extern void delete_GetObjectQueryPtr(HandleRef self);

  /// <summary>
  /// The size comes back unsigned; StringVector.Count casts it to int on every read.
  /// </summary>
  [DllImport(DllName, EntryPoint="StringVector_size")]
  public static extern uint StringVector_size(HandleRef self);

  /// <summary>
  /// The index is a signed int; for an index out of range native code reports an error through the
  /// callback rather than returning a value the caller could test.
  /// </summary>
  [DllImport(DllName, EntryPoint="StringVector_getitem")]
  public static extern string StringVector_getitem(HandleRef self, int index);

  /// <summary>
  /// delete_StringVector frees a list, while delete_StringVectorPtr takes a handle of a different
  /// native type, so the two are not interchangeable.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_StringVector")]
  public static extern void delete_StringVector(HandleRef self);

  [DllImport(DllName, EntryPoint="delete_StringVectorPtr")]
  public static extern void delete_StringVectorPtr(HandleRef self);

  /// <summary>
  /// Seven getters with no self argument, one per object type name; each call marshals a fresh copy
  /// of the native string.
  /// </summary>
  [DllImport(DllName, EntryPoint="GetObjectRequest_PHOTO_TYPE_get")]
  public static extern string GetObjectRequest_PHOTO_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_PLAT_TYPE_get")]
  public static extern string GetObjectRequest_PLAT_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_VIDEO_TYPE_get")]
  public static extern string GetObjectRequest_VIDEO_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_AUDIO_TYPE_get")]
  public static extern string GetObjectRequest_AUDIO_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_THUMBNAIL_TYPE_get")]
  public static extern string GetObjectRequest_THUMBNAIL_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_MAP_TYPE_get")]
  public static extern string GetObjectRequest_MAP_TYPE_get();

  [DllImport(DllName, EntryPoint="GetObjectRequest_VRIMAGE_TYPE_get")]
  public static extern string GetObjectRequest_VRIMAGE_TYPE_get();

  /// <summary>
  /// Resource and type are plain strings; type can come from one of the seven getters above, and
  /// any other string passes through unchanged.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_GetObjectRequest")]
  public static extern IntPtr new_GetObjectRequest(string resource, string type);

  [DllImport(DllName, EntryPoint="delete_GetObjectRequest")]
  public static extern void delete_GetObjectRequest(HandleRef self);

  /// <summary>
  /// With no MarshalAs, a bool crosses as a 4-byte integer, any nonzero value read as true; the
  /// same holds for every bool parameter and return in this class.
  /// </summary>
  [DllImport(DllName, EntryPoint="GetObjectRequest_GetLocation")]
  public static extern bool GetObjectRequest_GetLocation(HandleRef self);

  [DllImport(DllName, EntryPoint="GetObjectRequest_SetLocation")]
  public static extern void GetObjectRequest_SetLocation(HandleRef self, bool location);

  /// <summary>
  /// Adds one object by entity and numeric id; AddAllObjects below takes the entity alone, with no
  /// id.
  /// </summary>
  [DllImport(DllName, EntryPoint="GetObjectRequest_AddObject")]
  public static extern void GetObjectRequest_AddObject(HandleRef self, string resourceEntity, int objectId);

  [DllImport(DllName, EntryPoint="GetObjectRequest_AddAllObjects")]
  public static extern void GetObjectRequest_AddAllObjects(HandleRef self, string resourceEntity);

  /// <summary>
  /// Another 4-byte bool argument, set on one request handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="GetObjectRequest_SetIgnoreMalformedHeaders")]
  public static extern void GetObjectRequest_SetIgnoreMalformedHeaders(HandleRef self, bool ignore);

  /// <summary>
  /// GetObjectResponse is created empty here and then read through NextObject.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_GetObjectResponse")]
  public static extern IntPtr new_GetObjectResponse();

  [DllImport(DllName, EntryPoint="delete_GetObjectResponse")]
  public static extern void delete_GetObjectResponse(HandleRef self);

  /// <summary>
  /// Returns one object as a bare address; delete_ObjectDescriptor below takes such an address
  /// back.
  /// </summary>
  [DllImport(DllName, EntryPoint="GetObjectResponse_NextObject")]
  public static extern IntPtr GetObjectResponse_NextObject(HandleRef self);

  [DllImport(DllName, EntryPoint="delete_ObjectDescriptor")]
  public static extern void delete_ObjectDescriptor(HandleRef self);

  /// <summary>
  /// LoginResponse has read calls alongside its constructor and delete, and each field comes back
  /// as a string.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_LoginResponse")]
  public static extern IntPtr new_LoginResponse();

  [DllImport(DllName, EntryPoint="delete_LoginResponse")]
  public static extern void delete_LoginResponse(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetMemberName")]
  public static extern string LoginResponse_GetMemberName(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetUserInfo")]
  public static extern string LoginResponse_GetUserInfo(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetBroker")]
  public static extern string LoginResponse_GetBroker(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetMetadataVersion")]
  public static extern string LoginResponse_GetMetadataVersion(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetMetadataTimestamp")]
  public static extern string LoginResponse_GetMetadataTimestamp(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetMinMetadataTimestamp")]
  public static extern string LoginResponse_GetMinMetadataTimestamp(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetOfficeList")]
  public static extern string LoginResponse_GetOfficeList(HandleRef self);

  /// <summary>
  /// Balance and Timeout are strings too; a caller that wants numbers parses them itself.
  /// </summary>
  [DllImport(DllName, EntryPoint="LoginResponse_GetBalance")]
  public static extern string LoginResponse_GetBalance(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetTimeout")]
  public static extern string LoginResponse_GetTimeout(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetPasswordExpire")]
  public static extern string LoginResponse_GetPasswordExpire(HandleRef self);

  /// <summary>
  /// The ten URL getters, with the same names and order as the CapabilityUrls getters.
  /// </summary>
  [DllImport(DllName, EntryPoint="LoginResponse_GetActionUrl")]
  public static extern string LoginResponse_GetActionUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetChangePasswordUrl")]
  public static extern string LoginResponse_GetChangePasswordUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetGetObjectUrl")]
  public static extern string LoginResponse_GetGetObjectUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetLoginUrl")]
  public static extern string LoginResponse_GetLoginUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetLoginCompleteUrl")]
  public static extern string LoginResponse_GetLoginCompleteUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetLogoutUrl")]
  public static extern string LoginResponse_GetLogoutUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetSearchUrl")]
  public static extern string LoginResponse_GetSearchUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetGetMetadataUrl")]
  public static extern string LoginResponse_GetGetMetadataUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetServerInformationUrl")]
  public static extern string LoginResponse_GetServerInformationUrl(HandleRef self);

  [DllImport(DllName, EntryPoint="LoginResponse_GetUpdateUrl")]
  public static extern string LoginResponse_GetUpdateUrl(HandleRef self);

  /// <summary>
  /// LogoutResponse uses an APtr holder with three constructors instead of two.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_LogoutResponse")]
  public static extern IntPtr new_LogoutResponse();

  [DllImport(DllName, EntryPoint="delete_LogoutResponse")]
  public static extern void delete_LogoutResponse(HandleRef self);

  [DllImport(DllName, EntryPoint="new_LogoutResponseAPtr__SWIG_0")]
  public static extern IntPtr new_LogoutResponseAPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_LogoutResponseAPtr__SWIG_1")]
  public static extern IntPtr new_LogoutResponseAPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="LogoutResponseAPtr___deref__")]
  public static extern IntPtr LogoutResponseAPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="LogoutResponseAPtr_reset")]
  public static extern void LogoutResponseAPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_LogoutResponseAPtr")]
  public static extern void delete_LogoutResponseAPtr(HandleRef self);

  /// <summary>
  /// Third holder constructor, taking a handle named arg0.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_LogoutResponseAPtr__SWIG_2")]
  public static extern IntPtr new_LogoutResponseAPtr__SWIG_2(HandleRef arg0);

  /// <summary>
  /// Billing info and logout message are strings; connect time below is an int.
  /// </summary>
  [DllImport(DllName, EntryPoint="LogoutResponse_GetBillingInfo")]
  public static extern string LogoutResponse_GetBillingInfo(HandleRef self);

  [DllImport(DllName, EntryPoint="LogoutResponse_GetLogoutMessage")]
  public static extern string LogoutResponse_GetLogoutMessage(HandleRef self);

  [DllImport(DllName, EntryPoint="LogoutResponse_GetConnectTime")]
  public static extern int LogoutResponse_GetConnectTime(HandleRef self);

  /// <summary>
  /// Holder versions of the three LogoutResponse getters, taking a LogoutResponseAPtr handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="LogoutResponseAPtr_GetBillingInfo")]
  public static extern string LogoutResponseAPtr_GetBillingInfo(HandleRef self);

  [DllImport(DllName, EntryPoint="LogoutResponseAPtr_GetLogoutMessage")]
  public static extern string LogoutResponseAPtr_GetLogoutMessage(HandleRef self);

  [DllImport(DllName, EntryPoint="LogoutResponseAPtr_GetConnectTime")]
  public static extern int LogoutResponseAPtr_GetConnectTime(HandleRef self);

  /// <summary>
  /// SearchResultSet has a constructor, a delete and an APtr holder with three constructors; every
  /// reading call below takes the holder handle.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_SearchResultSet")]
  public static extern IntPtr new_SearchResultSet();

  [DllImport(DllName, EntryPoint="delete_SearchResultSet")]
  public static extern void delete_SearchResultSet(HandleRef self);

  [DllImport(DllName, EntryPoint="new_SearchResultSetAPtr__SWIG_0")]
  public static extern IntPtr new_SearchResultSetAPtr__SWIG_0();

  [DllImport(DllName, EntryPoint="new_SearchResultSetAPtr__SWIG_1")]
  public static extern IntPtr new_SearchResultSetAPtr__SWIG_1(HandleRef t);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr___deref__")]
  public static extern IntPtr SearchResultSetAPtr___deref__(HandleRef self);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_reset")]
  public static extern void SearchResultSetAPtr_reset(HandleRef self, HandleRef t);

  [DllImport(DllName, EntryPoint="delete_SearchResultSetAPtr")]
  public static extern void delete_SearchResultSetAPtr(HandleRef self);

  [DllImport(DllName, EntryPoint="new_SearchResultSetAPtr__SWIG_2")]
  public static extern IntPtr new_SearchResultSetAPtr__SWIG_2(HandleRef arg0);

  /// <summary>
  /// HasNext returns a 4-byte bool.
  /// </summary>
  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_HasNext")]
  public static extern bool SearchResultSetAPtr_HasNext(HandleRef self);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetCount")]
  public static extern int SearchResultSetAPtr_GetCount(HandleRef self);

  /// <summary>
  /// Column names come back as a bare address; the StringVector header lists search result columns
  /// among the lists it views.
  /// </summary>
  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetColumns")]
  public static extern IntPtr SearchResultSetAPtr_GetColumns(HandleRef self);

  /// <summary>
  /// GetString has two overloads picked by suffix: __SWIG_0 takes an int column index, __SWIG_1 a
  /// column name.
  /// </summary>
  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetString__SWIG_0")]
  public static extern string SearchResultSetAPtr_GetString__SWIG_0(HandleRef self, int columnIndex);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetString__SWIG_1")]
  public static extern string SearchResultSetAPtr_GetString__SWIG_1(HandleRef self, string columnName);

  /// <summary>
  /// Encoding crosses as an int in both directions.
  /// </summary>
  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_SetEncoding")]
  public static extern void SearchResultSetAPtr_SetEncoding(HandleRef self, int encoding);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetEncoding")]
  public static extern int SearchResultSetAPtr_GetEncoding(HandleRef self);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_HasMaxRows")]
  public static extern bool SearchResultSetAPtr_HasMaxRows(HandleRef self);

  /// <summary>
  /// Reply code as an int and reply text as a string.
  /// </summary>
  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetReplyCode")]
  public static extern int SearchResultSetAPtr_GetReplyCode(HandleRef self);

  [DllImport(DllName, EntryPoint="SearchResultSetAPtr_GetReplyText")]
  public static extern string SearchResultSetAPtr_GetReplyText(HandleRef self);

  /// <summary>
  /// MetadataElement_ calls take a base-type handle; the derived types below reach that base
  /// through their SWIGUpcast calls.
  /// </summary>
  [DllImport(DllName, EntryPoint="delete_MetadataElement")]
  public static extern void delete_MetadataElement(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataElement_GetMetadataType")]
  public static extern int MetadataElement_GetMetadataType(HandleRef self);

  /// <summary>
  /// Attribute names arrive as a bare address; the StringVector header names metadata attribute
  /// names among its contents.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataElement_GetAttributeNames")]
  public static extern IntPtr MetadataElement_GetAttributeNames(HandleRef self);

  /// <summary>
  /// Typed attribute getters come in pairs: __SWIG_0 takes a default value of the returned type,
  /// __SWIG_1 takes only the attribute name.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataElement_GetStringAttribute__SWIG_0")]
  public static extern string MetadataElement_GetStringAttribute__SWIG_0(HandleRef self, string attributeName, string defaultValue);

  [DllImport(DllName, EntryPoint="MetadataElement_GetStringAttribute__SWIG_1")]
  public static extern string MetadataElement_GetStringAttribute__SWIG_1(HandleRef self, string attributeName);

  [DllImport(DllName, EntryPoint="MetadataElement_GetIntAttribute__SWIG_0")]
  public static extern int MetadataElement_GetIntAttribute__SWIG_0(HandleRef self, string attributeName, int defaultValue);

  [DllImport(DllName, EntryPoint="MetadataElement_GetIntAttribute__SWIG_1")]
  public static extern int MetadataElement_GetIntAttribute__SWIG_1(HandleRef self, string attributeName);

  [DllImport(DllName, EntryPoint="MetadataElement_GetBoolAttribute__SWIG_0")]
  public static extern bool MetadataElement_GetBoolAttribute__SWIG_0(HandleRef self, string attributeName, bool defaultValue);

  [DllImport(DllName, EntryPoint="MetadataElement_GetBoolAttribute__SWIG_1")]
  public static extern bool MetadataElement_GetBoolAttribute__SWIG_1(HandleRef self, string attributeName);

  /// <summary>
  /// Id, level and path, each as a string.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataElement_GetId")]
  public static extern string MetadataElement_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataElement_GetLevel")]
  public static extern string MetadataElement_GetLevel(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataElement_GetPath")]
  public static extern string MetadataElement_GetPath(HandleRef self);

  /// <summary>
  /// MetadataSystem has a constructor, a delete, an upcast and its own getters.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_MetadataSystem")]
  public static extern IntPtr new_MetadataSystem();

  [DllImport(DllName, EntryPoint="delete_MetadataSystem")]
  public static extern void delete_MetadataSystem(HandleRef self);

  /// <summary>
  /// Takes and returns a bare IntPtr, so it can run on an address before a wrapper holds it; in C++
  /// a base address can differ from the derived one, so the returned value is the one to pass to
  /// MetadataElement_ entry points.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataSystem_SWIGUpcast")]
  public static extern IntPtr MetadataSystem_SWIGUpcast(IntPtr cPtr);

  /// <summary>
  /// Each derived type has its own GetMetadataType and getters, all taking a handle of that derived
  /// type.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataSystem_GetMetadataType")]
  public static extern int MetadataSystem_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSystem_GetSystemID")]
  public static extern string MetadataSystem_GetSystemID(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSystem_GetSystemDescription")]
  public static extern string MetadataSystem_GetSystemDescription(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSystem_GetComments")]
  public static extern string MetadataSystem_GetComments(HandleRef self);

  [DllImport(DllName, EntryPoint="new_MetadataResource")]
  public static extern IntPtr new_MetadataResource();

  [DllImport(DllName, EntryPoint="delete_MetadataResource")]
  public static extern void delete_MetadataResource(HandleRef self);

  /// <summary>
  /// Same upcast contract as MetadataSystem_SWIGUpcast.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataResource_SWIGUpcast")]
  public static extern IntPtr MetadataResource_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataResource_GetMetadataType")]
  public static extern int MetadataResource_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataResource_GetId")]
  public static extern string MetadataResource_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataResource_GetResourceID")]
  public static extern string MetadataResource_GetResourceID(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataResource_GetStandardName")]
  public static extern string MetadataResource_GetStandardName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataResource_GetKeyField")]
  public static extern string MetadataResource_GetKeyField(HandleRef self);

  [DllImport(DllName, EntryPoint="new_MetadataClass")]
  public static extern IntPtr new_MetadataClass();

  [DllImport(DllName, EntryPoint="delete_MetadataClass")]
  public static extern void delete_MetadataClass(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataClass_SWIGUpcast")]
  public static extern IntPtr MetadataClass_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataClass_GetMetadataType")]
  public static extern int MetadataClass_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataClass_GetId")]
  public static extern string MetadataClass_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataClass_GetClassName")]
  public static extern string MetadataClass_GetClassName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataClass_GetStandardName")]
  public static extern string MetadataClass_GetStandardName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataClass_GetDescription")]
  public static extern string MetadataClass_GetDescription(HandleRef self);

  /// <summary>
  /// MetadataTable has the constructor, delete and upcast only; reads on a table go through the
  /// MetadataElement_ calls with its upcast address.
  /// </summary>
  [DllImport(DllName, EntryPoint="new_MetadataTable")]
  public static extern IntPtr new_MetadataTable();

  [DllImport(DllName, EntryPoint="delete_MetadataTable")]
  public static extern void delete_MetadataTable(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataTable_SWIGUpcast")]
  public static extern IntPtr MetadataTable_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="new_MetadataObject")]
  public static extern IntPtr new_MetadataObject();

  [DllImport(DllName, EntryPoint="delete_MetadataObject")]
  public static extern void delete_MetadataObject(HandleRef self);

  /// <summary>
  /// Upcast for metadata objects, with IntPtr in and out.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataObject_SWIGUpcast")]
  public static extern IntPtr MetadataObject_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataObject_GetMetadataType")]
  public static extern int MetadataObject_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataObject_GetId")]
  public static extern string MetadataObject_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataObject_GetObjectType")]
  public static extern string MetadataObject_GetObjectType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataObject_GetMIMEType")]
  public static extern string MetadataObject_GetMIMEType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataObject_GetVisibleName")]
  public static extern string MetadataObject_GetVisibleName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataObject_GetDescription")]
  public static extern string MetadataObject_GetDescription(HandleRef self);

  [DllImport(DllName, EntryPoint="new_MetadataSearchHelp")]
  public static extern IntPtr new_MetadataSearchHelp();

  [DllImport(DllName, EntryPoint="delete_MetadataSearchHelp")]
  public static extern void delete_MetadataSearchHelp(HandleRef self);

  /// <summary>
  /// Upcast for search help, same contract as the others.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataSearchHelp_SWIGUpcast")]
  public static extern IntPtr MetadataSearchHelp_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataSearchHelp_GetMetadataType")]
  public static extern int MetadataSearchHelp_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSearchHelp_GetId")]
  public static extern string MetadataSearchHelp_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSearchHelp_GetSearchHelpID")]
  public static extern string MetadataSearchHelp_GetSearchHelpID(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataSearchHelp_GetValue")]
  public static extern string MetadataSearchHelp_GetValue(HandleRef self);

  [DllImport(DllName, EntryPoint="new_MetadataLookup")]
  public static extern IntPtr new_MetadataLookup();

  [DllImport(DllName, EntryPoint="delete_MetadataLookup")]
  public static extern void delete_MetadataLookup(HandleRef self);

  /// <summary>
  /// Upcast for lookups.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataLookup_SWIGUpcast")]
  public static extern IntPtr MetadataLookup_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetMetadataType")]
  public static extern int MetadataLookup_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetId")]
  public static extern string MetadataLookup_GetId(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetLookupName")]
  public static extern string MetadataLookup_GetLookupName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetVisibleName")]
  public static extern string MetadataLookup_GetVisibleName(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetVersion")]
  public static extern string MetadataLookup_GetVersion(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookup_GetDate")]
  public static extern string MetadataLookup_GetDate(HandleRef self);

  [DllImport(DllName, EntryPoint="new_MetadataLookupType")]
  public static extern IntPtr new_MetadataLookupType();

  [DllImport(DllName, EntryPoint="delete_MetadataLookupType")]
  public static extern void delete_MetadataLookupType(HandleRef self);

  /// <summary>
  /// Upcast for lookup types.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataLookupType_SWIGUpcast")]
  public static extern IntPtr MetadataLookupType_SWIGUpcast(IntPtr cPtr);

  [DllImport(DllName, EntryPoint="MetadataLookupType_GetMetadataType")]
  public static extern int MetadataLookupType_GetMetadataType(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookupType_GetId")]
  public static extern string MetadataLookupType_GetId(HandleRef self);

  /// <summary>
  /// Three string values per lookup type: GetValue, GetLongValue and GetShortValue.
  /// </summary>
  [DllImport(DllName, EntryPoint="MetadataLookupType_GetValue")]
  public static extern string MetadataLookupType_GetValue(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookupType_GetLongValue")]
  public static extern string MetadataLookupType_GetLongValue(HandleRef self);

  [DllImport(DllName, EntryPoint="MetadataLookupType_GetShortValue")]
  public static extern string MetadataLookupType_GetShortValue(HandleRef self);

}

}
