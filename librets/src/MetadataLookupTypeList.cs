/*
 * Gives .NET callers a list-like view of a native list of MetadataLookupType items, with all
 * storage kept in native memory. Each member forwards swigCPtr to a libretsPINVOKE function, and
 * afterwards checks for and rethrows a pending native exception. The indexer and the enumerator
 * fetch elements through getitem, and CopyTo fetches them through getitemcopy; a zero pointer from
 * either becomes null. Native sizes are unsigned and are cast to int for Count and Capacity. The
 * nested enumerator compares the live count with the count recorded at creation and refuses to
 * move on once they differ.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;
using System.Collections;

public partial class MetadataLookupTypeList : IDisposable, IEnumerable
    {
  /// <summary>
  /// HandleRef to the native list, keeping this object reachable for the duration of each native
  /// call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set to true by the constructors shown here, and for the lists built by GetRange and Repeat.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Maps null to a zero handle, so passing a null list to InsertRange or SetRange sends a zero
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(MetadataLookupTypeList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls the same Dispose used by explicit disposal.
  /// </summary>
  ~MetadataLookupTypeList() {
    Dispose();
  }

  /// <summary>
  /// Chains to this() for an empty list, then appends items in enumeration order; the foreach casts
  /// each element to MetadataLookupType, so any other element type throws InvalidCastException
  /// after earlier items were added.
  /// </summary>
  public MetadataLookupTypeList(ICollection c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    foreach (MetadataLookupType elem in c) Add(elem);
  }

  public bool IsFixedSize {

    get {
        return false;
    }
  }

  public bool IsReadOnly {

    get {
        return false;
    }
  }


  /// <summary>
  /// Forwards straight to native code without a managed bounds check; errors surface through the
  /// pending-exception check in getitem and setitem.
  /// </summary>
  public MetadataLookupType this[int index]  {

    get {
        return getitem(index);
   }

    set {
        setitem(index, value);
   }
  }

  public int Capacity {

    get {
        return (int)capacity();
   }

    set {
        // Because int is compared with uint as long, a negative value is always smaller than
        // size() and throws before it is cast; with 4 items, Capacity = 2 throws and Capacity = 10
        // calls reserve(10).
        if (value < size()) throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
    }
  }

  public int Count {

    get {
        return (int)size();
   }
  }

  public bool IsSynchronized {

    get {
        return false;
    }
  }

  /// <summary>
  /// Copies the whole list into the array from position 0, relying on the four-argument overload
  /// for validation.
  /// </summary>
  public void CopyTo(System.Array array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(System.Array array, int arrayIndex)
  {
    // Copies the whole list, starting at arrayIndex in the target.
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, System.Array array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.");
    // All range checks happen before copying, so a bad request writes nothing; 5 items, array
    // length 6, arrayIndex 3 and count 5 give 8 > 6 and throw.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each element is read with getitemcopy, unlike the indexer; SetValue throws if the array
    // element type cannot store a MetadataLookupType.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

   /// <summary>
   /// Serves callers that hold the list as a non-generic IEnumerable; foreach on the concrete type
   /// picks the typed GetEnumerator below.
   /// </summary>
   IEnumerator IEnumerable.GetEnumerator()
  {
    return new MetadataLookupTypeListEnumerator(this);
  }

  public MetadataLookupTypeListEnumerator GetEnumerator()
  {
    return new MetadataLookupTypeListEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class MetadataLookupTypeListEnumerator : IEnumerator
  {
    private MetadataLookupTypeList collectionRef;
    /// <summary>
    /// -1 marks the position before the first element, both after construction and after Reset.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext, and null otherwise.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// The item count recorded when the enumerator was created.
    /// </summary>
    private int currentSize;

    public MetadataLookupTypeListEnumerator(MetadataLookupTypeList collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public MetadataLookupType Current
    {
      get
      {
        // Because of this ordering, Current before any MoveNext always reports "Enumeration not
        // started."
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // Reached after MoveNext returns false, since that path clears currentObject.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (MetadataLookupType)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Both a further index and an unchanged count are required; with 2 items recorded, a
      // RemoveAt makes size 1 and MoveNext returns false even at the start.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // The element is read again from the list at each step, so values set in place by the
        // indexer are picked up.
        currentObject = collectionRef[currentIndex];
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared first, so it stays reset even when this throws; currentSize is
      // never updated, so a changed list keeps MoveNext returning false.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }
  }

  public void Clear() {
    libretsPINVOKE.MetadataLookupTypeList_Clear(swigCPtr);
    // Native code leaves a pending exception instead of throwing across the call boundary; this
    // check turns it into a managed exception.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(MetadataLookupType x) {
    libretsPINVOKE.MetadataLookupTypeList_Add(swigCPtr, MetadataLookupType.getCPtr(x));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The unsigned native count; Count casts it to int, and the Capacity setter compares against it.
  /// </summary>
  private uint size() {
    uint ret = libretsPINVOKE.MetadataLookupTypeList_size(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libretsPINVOKE.MetadataLookupTypeList_capacity(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    libretsPINVOKE.MetadataLookupTypeList_reserve(swigCPtr, n);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list; the ICollection constructor builds on it.
  /// </summary>
  public MetadataLookupTypeList() : this(libretsPINVOKE.new_MetadataLookupTypeList__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataLookupTypeList(int capacity) : this(libretsPINVOKE.new_MetadataLookupTypeList__SWIG_1(capacity), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  private MetadataLookupType getitemcopy(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupTypeList_getitemcopy(swigCPtr, index);
    // Element wrappers pass false, whereas list wrappers from GetRange and Repeat pass true; a
    // zero pointer becomes null.
    MetadataLookupType ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupType(cPtr, false);
    // The wrapper is created before the check, so if a native error is pending it is dropped and
    // the exception is thrown instead.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private MetadataLookupType getitem(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupTypeList_getitem(swigCPtr, index);
    MetadataLookupType ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupType(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, MetadataLookupType val) {
    libretsPINVOKE.MetadataLookupTypeList_setitem(swigCPtr, index, MetadataLookupType.getCPtr(val));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MetadataLookupTypeList values) {
    libretsPINVOKE.MetadataLookupTypeList_AddRange(swigCPtr, MetadataLookupTypeList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataLookupTypeList GetRange(int index, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupTypeList_GetRange(swigCPtr, index, count);
    // The new sublist wrapper passes true, as the list constructors do; null is returned for a
    // zero pointer.
    MetadataLookupTypeList ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupTypeList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, MetadataLookupType x) {
    libretsPINVOKE.MetadataLookupTypeList_Insert(swigCPtr, index, MetadataLookupType.getCPtr(x));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MetadataLookupTypeList values) {
    libretsPINVOKE.MetadataLookupTypeList_InsertRange(swigCPtr, index, MetadataLookupTypeList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libretsPINVOKE.MetadataLookupTypeList_RemoveAt(swigCPtr, index);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libretsPINVOKE.MetadataLookupTypeList_RemoveRange(swigCPtr, index, count);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, needing no existing list; a null value is sent as a zero handle from getCPtr.
  /// </summary>
  public static MetadataLookupTypeList Repeat(MetadataLookupType value, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupTypeList_Repeat(MetadataLookupType.getCPtr(value), count);
    MetadataLookupTypeList ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupTypeList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libretsPINVOKE.MetadataLookupTypeList_Reverse__SWIG_0(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    libretsPINVOKE.MetadataLookupTypeList_Reverse__SWIG_1(swigCPtr, index, count);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// values goes by handle like AddRange's argument, so a null list arrives in native code as a
  /// zero pointer.
  /// </summary>
  public void SetRange(int index, MetadataLookupTypeList values) {
    libretsPINVOKE.MetadataLookupTypeList_SetRange(swigCPtr, index, MetadataLookupTypeList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
