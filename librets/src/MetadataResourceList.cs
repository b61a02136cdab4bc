/*
 * Holds MetadataResource descriptions in a native list and exposes them through a managed
 * collection API. Every member reaches the native list by handing swigCPtr to a libretsPINVOKE
 * function and then tests SWIGPendingException, which turns a native-side error into a managed
 * throw. Element reads go through getitem for the indexer and getitemcopy for CopyTo, each
 * wrapping the returned pointer in a MetadataResource. Lists passed to range operations travel as
 * handles from getCPtr. The nested enumerator steps by index and gives up once Count no longer
 * matches the count it recorded when enumeration began.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace librets {
public partial class MetadataResourceList : IDisposable, IEnumerable {
    /// <summary>
    /// Native list handle; passed first to every libretsPINVOKE call here and exposed through
    /// getCPtr so this list can be an argument to another list's range operations.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Set to true when either public constructor, GetRange or Repeat calls the pointer-taking
    /// constructor with true as its second argument.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Null becomes a handle around IntPtr.Zero, so a null argument to AddRange, InsertRange or
    /// SetRange reaches the native call as a zero pointer rather than failing in managed code.
    /// </summary>
    internal static HandleRef getCPtr(MetadataResourceList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Delegates to Dispose, so a list that was never disposed explicitly follows the same Dispose
    /// path when the garbage collector finalizes it.
    /// </summary>
    ~MetadataResourceList() {
      Dispose();
    }

    /// <summary>
    /// The chained parameterless constructor creates the native list before any Add runs; each
    /// element is cast to MetadataResource, so one of another type throws InvalidCastException
    /// after the earlier ones were already added.
    /// </summary>
    public MetadataResourceList(ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (MetadataResource element in c) {
        this.Add(element);
      }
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

    public MetadataResource this[int index]  {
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
        // The int value is compared with the uint size as a long, so every negative value is
        // rejected; with 6 elements, 4 or -3 throws while 20 is passed to reserve as 20.
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// Converts the native unsigned size to int through a native call on every read.
    /// </summary>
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

    public void CopyTo(System.Array array) {
      CopyTo(0, array, 0, Count);
    }

    public void CopyTo(System.Array array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, Count);
    }

    /// <summary>
    /// Every argument check precedes the copy loop, so a call that throws writes nothing to the
    /// array.
    /// </summary>
    public void CopyTo(int index, System.Array array, int arrayIndex, int count) {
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
      // For a list of 4 and index 1, a count of 3 is allowed since 1+3 equals 4, but a count of 4
      // throws since 5 exceeds 4; arrayIndex+count must likewise fit within array.Length.
      if (index+count > Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Uses getitemcopy, not the indexer; Array.SetValue throws InvalidCastException if the
      // array's element type cannot hold a MetadataResource.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MetadataResourceListEnumerator(this);
    }

    public MetadataResourceListEnumerator GetEnumerator() {
      return new MetadataResourceListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class MetadataResourceListEnumerator : IEnumerator {
      private MetadataResourceList collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Size captured at construction, against which MoveNext and Reset test the live Count.
      /// </summary>
      private int currentSize;

      public MetadataResourceListEnumerator(MetadataResourceList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public MetadataResource Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (MetadataResource)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Count is queried on every call, so each step makes a native size call before reading the
      /// element through the indexer.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        // Suppose 2 elements were recorded. From index 0 it advances to 1 and returns true. From
        // index 1, or once a RemoveAt drops the size to 1, it returns false and nulls
        // currentObject, which makes Current throw.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Position and current element are reset before the size comparison, so the enumerator is
      /// rewound even when the exception is thrown.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
    }

    // Type-safe Clear
    public  void Clear() {
      libretsPINVOKE.MetadataResourceList_Clear(swigCPtr);
// An error raised while the native call ran is held in SWIGPendingException; this check retrieves
// and throws it, and the same check follows every native call in the class.
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    }

    // Type-safe Add
    public  void Add(MetadataResource x) {
      libretsPINVOKE.MetadataResourceList_Add(swigCPtr, MetadataResource.getCPtr(x));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    }

  private uint size() {
    uint ret = libretsPINVOKE.MetadataResourceList_size(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libretsPINVOKE.MetadataResourceList_capacity(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    libretsPINVOKE.MetadataResourceList_reserve(swigCPtr, n);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataResourceList() : this(libretsPINVOKE.new_MetadataResourceList__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The capacity reaches the native constructor without a managed range check; an error for it is
  /// thrown by the pending-exception check below.
  /// </summary>
  public MetadataResourceList(int capacity) : this(libretsPINVOKE.new_MetadataResourceList__SWIG_1(capacity), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  private MetadataResource getitemcopy(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataResourceList_getitemcopy(swigCPtr, index);
    // IntPtr.Zero gives null; any other pointer is wrapped with false as the second argument,
    // whereas GetRange and Repeat pass true for the lists they wrap.
    MetadataResource ret = (cPtr == IntPtr.Zero) ? null : new MetadataResource(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private MetadataResource getitem(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataResourceList_getitem(swigCPtr, index);
    MetadataResource ret = (cPtr == IntPtr.Zero) ? null : new MetadataResource(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, MetadataResource val) {
    libretsPINVOKE.MetadataResourceList_setitem(swigCPtr, index, MetadataResource.getCPtr(val));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MetadataResourceList values) {
    libretsPINVOKE.MetadataResourceList_AddRange(swigCPtr, MetadataResourceList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataResourceList GetRange(int index, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataResourceList_GetRange(swigCPtr, index, count);
    // Wraps the new native list with true, as the public constructors do for lists they create.
    MetadataResourceList ret = (cPtr == IntPtr.Zero) ? null : new MetadataResourceList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, MetadataResource x) {
    libretsPINVOKE.MetadataResourceList_Insert(swigCPtr, index, MetadataResource.getCPtr(x));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MetadataResourceList values) {
    libretsPINVOKE.MetadataResourceList_InsertRange(swigCPtr, index, MetadataResourceList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libretsPINVOKE.MetadataResourceList_RemoveAt(swigCPtr, index);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libretsPINVOKE.MetadataResourceList_RemoveRange(swigCPtr, index, count);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: creates a fresh native list from value's handle and count without an existing
  /// instance.
  /// </summary>
  public static MetadataResourceList Repeat(MetadataResource value, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataResourceList_Repeat(MetadataResource.getCPtr(value), count);
    MetadataResourceList ret = (cPtr == IntPtr.Zero) ? null : new MetadataResourceList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libretsPINVOKE.MetadataResourceList_Reverse__SWIG_0(swigCPtr);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    libretsPINVOKE.MetadataResourceList_Reverse__SWIG_1(swigCPtr, index, count);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, MetadataResourceList values) {
    // Takes values through getCPtr like AddRange and InsertRange, so a null list is sent to the
    // native call as a zero pointer.
    libretsPINVOKE.MetadataResourceList_SetRange(swigCPtr, index, MetadataResourceList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
