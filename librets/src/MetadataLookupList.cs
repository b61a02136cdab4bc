/*
 * Wraps a native list of MetadataLookup items behind a .NET list-like API. Every operation passes
 * the HandleRef in swigCPtr to a libretsPINVOKE entry point, then rethrows any exception the
 * native side left pending. The indexer and the enumerator read elements through getitem, while
 * CopyTo reads them through getitemcopy; both turn a zero pointer into null. Count and Capacity
 * convert the native unsigned sizes to int. The nested enumerator records the count when it is
 * created and stops advancing once the count differs, which is how it detects items added or
 * removed during a foreach.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;
using System.Collections;

public partial class MetadataLookupList : IDisposable, IEnumerable
    {
  /// <summary>
  /// Handle to the native list; HandleRef keeps this wrapper reachable until a native call that
  /// uses the pointer has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The constructors shown pass true for the lists they create, and GetRange and Repeat pass true
  /// for the lists they return.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// A null list becomes a zero handle, so calls such as AddRange pass a zero pointer to native
  /// code instead of failing here with a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(MetadataLookupList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose, so the same release path runs whether or not the caller disposed
  /// the list.
  /// </summary>
  ~MetadataLookupList() {
    Dispose();
  }

  /// <summary>
  /// Starts from an empty native list through this() and adds items in the collection's order; the
  /// typed foreach casts each element, so an element that is not a MetadataLookup throws
  /// InvalidCastException partway through.
  /// </summary>
  public MetadataLookupList(ICollection c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    foreach (MetadataLookup elem in c) Add(elem);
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
  /// No index check is made here before the native call; any failure comes back through the
  /// pending-exception check.
  /// </summary>
  public MetadataLookup this[int index]  {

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

    // The int and uint comparison is done as long, so a negative value is always below size() and
    // throws before the uint cast; with 5 items, Capacity = 3 throws and Capacity = 8 calls
    // reserve(8).
    set {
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
  /// Copies every item to the array starting at index 0; the four-argument overload does all the
  /// checks.
  /// </summary>
  public void CopyTo(System.Array array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(System.Array array, int arrayIndex)
  {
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
    // Bounds are checked once before copying, so no partial copy happens; index 2 and count 3 on a
    // 4-item list give 5 > 4 and throw before any element is written.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Elements come from getitemcopy, not from the indexer's getitem; SetValue throws if the
    // array's element type cannot hold a MetadataLookup.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

   /// <summary>
   /// Used through the non-generic IEnumerable; foreach on a MetadataLookupList variable binds to
   /// the public typed GetEnumerator instead, so Current needs no cast.
   /// </summary>
   IEnumerator IEnumerable.GetEnumerator()
  {
    return new MetadataLookupListEnumerator(this);
  }

  public MetadataLookupListEnumerator GetEnumerator()
  {
    return new MetadataLookupListEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class MetadataLookupListEnumerator : IEnumerator
  {
    private MetadataLookupList collectionRef;
    /// <summary>
    /// -1 means positioned before the first element; Reset sets it back to this value.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// The count captured at construction; MoveNext compares the live count against it.
    /// </summary>
    private int currentSize;

    public MetadataLookupListEnumerator(MetadataLookupList collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public MetadataLookup Current
    {
      get
      {
        // The checks run in this order, so before the first MoveNext the message is always
        // "Enumeration not started."
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // A MoveNext that returned false leaves currentObject null, so reading Current afterwards
        // throws here.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (MetadataLookup)currentObject;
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
      // Advancing needs both a next index and an unchanged count; with 3 items recorded, one Add
      // makes size 4, so MoveNext returns false even though index 1 exists.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Each step reads through the indexer, so an element replaced in place is seen with its
        // new value.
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
      // The state is cleared before the check, so when this throws the enumerator is still back
      // before the first element; currentSize is not refreshed, so later MoveNext calls keep
      // returning false.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }
  }

  public void Clear() {
    libretsPINVOKE.MetadataLookupList_Clear(swigCPtr);
    // Native failures are recorded rather than thrown across the boundary; each wrapper checks for
    // them after its call and rethrows them as managed exceptions.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(MetadataLookup x) {
    libretsPINVOKE.MetadataLookupList_Add(swigCPtr, MetadataLookup.getCPtr(x));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native count is unsigned; Count casts it to int, and the Capacity setter compares against
  /// it directly.
  /// </summary>
  private uint size() {
    uint ret = libretsPINVOKE.MetadataLookupList_size(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libretsPINVOKE.MetadataLookupList_capacity(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    libretsPINVOKE.MetadataLookupList_reserve(swigCPtr, n);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list; the ICollection constructor chains to this one.
  /// </summary>
  public MetadataLookupList() : this(libretsPINVOKE.new_MetadataLookupList__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataLookupList(int capacity) : this(libretsPINVOKE.new_MetadataLookupList__SWIG_1(capacity), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  private MetadataLookup getitemcopy(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupList_getitemcopy(swigCPtr, index);
    // The element wrapper is built with false, unlike the true passed for lists returned by
    // GetRange and Repeat; a zero pointer yields null.
    MetadataLookup ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookup(cPtr, false);
    // The check runs after the wrapper is built, so on failure that wrapper is dropped and the
    // exception propagates.
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private MetadataLookup getitem(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupList_getitem(swigCPtr, index);
    MetadataLookup ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookup(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, MetadataLookup val) {
    libretsPINVOKE.MetadataLookupList_setitem(swigCPtr, index, MetadataLookup.getCPtr(val));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MetadataLookupList values) {
    libretsPINVOKE.MetadataLookupList_AddRange(swigCPtr, MetadataLookupList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataLookupList GetRange(int index, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupList_GetRange(swigCPtr, index, count);
    // The returned sublist wrapper is built with true, like the lists the constructors create; a
    // zero pointer gives null.
    MetadataLookupList ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, MetadataLookup x) {
    libretsPINVOKE.MetadataLookupList_Insert(swigCPtr, index, MetadataLookup.getCPtr(x));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MetadataLookupList values) {
    libretsPINVOKE.MetadataLookupList_InsertRange(swigCPtr, index, MetadataLookupList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libretsPINVOKE.MetadataLookupList_RemoveAt(swigCPtr, index);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libretsPINVOKE.MetadataLookupList_RemoveRange(swigCPtr, index, count);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no existing list is needed; a null value reaches native code as a zero handle
  /// through getCPtr.
  /// </summary>
  public static MetadataLookupList Repeat(MetadataLookup value, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataLookupList_Repeat(MetadataLookup.getCPtr(value), count);
    MetadataLookupList ret = (cPtr == IntPtr.Zero) ? null : new MetadataLookupList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libretsPINVOKE.MetadataLookupList_Reverse__SWIG_0(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    libretsPINVOKE.MetadataLookupList_Reverse__SWIG_1(swigCPtr, index, count);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As with AddRange and InsertRange, values is passed by handle, so a null list reaches native
  /// code as a zero pointer.
  /// </summary>
  public void SetRange(int index, MetadataLookupList values) {
    libretsPINVOKE.MetadataLookupList_SetRange(swigCPtr, index, MetadataLookupList.getCPtr(values));
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
