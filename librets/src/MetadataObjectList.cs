/*
 * Keeps a list of MetadataObject entries in native memory and presents it as a managed collection.
 * Each operation passes the handle swigCPtr to a libretsPINVOKE function and then checks
 * SWIGPendingException, so an error raised during the native call is thrown as a managed
 * exception. The indexer and CopyTo read elements through getitem and getitemcopy, which wrap the
 * returned pointers in MetadataObject objects. Range operations take other lists by their handles
 * via getCPtr. The nested enumerator walks the list by index and stops as soon as Count differs
 * from the value it recorded at the start.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace librets {
public partial class MetadataObjectList : IDisposable, IEnumerable {
    /// <summary>
    /// Handle to the native list; every libretsPINVOKE call in this class passes it first, and
    /// getCPtr hands it out so another list can be passed into native range operations.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Both public constructors, GetRange and Repeat pass true for this flag as the second argument
    /// of the pointer-taking constructor.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// A null list maps to a handle holding IntPtr.Zero, so AddRange, InsertRange and SetRange send
    /// a zero pointer to the native call instead of throwing NullReferenceException here.
    /// </summary>
    internal static HandleRef getCPtr(MetadataObjectList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Calls Dispose from the finalizer, so a list that was never disposed explicitly still goes
    /// through the same Dispose path when it is collected.
    /// </summary>
    ~MetadataObjectList() {
      Dispose();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the native list exists before any Add; the
    /// foreach casts each element, so an element of another type throws InvalidCastException and
    /// leaves the earlier elements in the list.
    /// </summary>
    public MetadataObjectList(ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (MetadataObject element in c) {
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

    public MetadataObject this[int index]  {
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
      // The int-to-uint comparison is done in long arithmetic, so negative values are rejected
      // too; with 10 elements, 8 or -1 throws while 12 reaches reserve as 12.
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// Casts the native unsigned size to int; every read makes a native call.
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
    /// All checks run before the first element is copied, so a rejected call leaves the array
    /// untouched.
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
      // With Count 5 and index 2, a count of 3 passes because 2+3 equals 5, while a count of 4
      // throws because 6 exceeds 5; arrayIndex is bounded the same way against array.Length.
      if (index+count > Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Reads through getitemcopy rather than the indexer; Array.SetValue throws
      // InvalidCastException if the array's element type cannot hold a MetadataObject.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MetadataObjectListEnumerator(this);
    }

    public MetadataObjectListEnumerator GetEnumerator() {
      return new MetadataObjectListEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class MetadataObjectListEnumerator : IEnumerator {
      private MetadataObjectList collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count recorded when the enumerator is created; MoveNext and Reset compare the live Count
      /// against it.
      /// </summary>
      private int currentSize;

      public MetadataObjectListEnumerator(MetadataObjectList collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public MetadataObject Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (MetadataObject)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Reads Count on every step, so each advance costs a native size query before the element is
      /// fetched through the indexer.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        // Suppose 3 elements were recorded. From index 1 it moves to 2 and returns true. From
        // index 2, or after an Add makes the size 4, it returns false and clears currentObject,
        // which Current then rejects.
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
      /// The position is cleared before the size check, so even when the exception is thrown the
      /// enumerator sits before the first element.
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
      libretsPINVOKE.MetadataObjectList_Clear(swigCPtr);
// An error raised during the native call is left pending in SWIGPendingException; this check
// retrieves and throws it, and every native call in the class is followed by the same check.
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    }

    // Type-safe Add
    public  void Add(MetadataObject x) {
      libretsPINVOKE.MetadataObjectList_Add(swigCPtr, MetadataObject.getCPtr(x));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    }

  private uint size() {
    uint ret = libretsPINVOKE.MetadataObjectList_size(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = libretsPINVOKE.MetadataObjectList_capacity(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    libretsPINVOKE.MetadataObjectList_reserve(swigCPtr, n);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataObjectList() : this(libretsPINVOKE.new_MetadataObjectList__SWIG_0(), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The capacity goes to the native constructor unchecked in managed code, so any error for it
  /// arrives through the pending-exception check below.
  /// </summary>
  public MetadataObjectList(int capacity) : this(libretsPINVOKE.new_MetadataObjectList__SWIG_1(capacity), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  private MetadataObject getitemcopy(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataObjectList_getitemcopy(swigCPtr, index);
    // A zero pointer yields null; otherwise the wrapper gets false as its second argument, unlike
    // the lists built by GetRange and Repeat, which pass true.
    MetadataObject ret = (cPtr == IntPtr.Zero) ? null : new MetadataObject(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private MetadataObject getitem(int index) {
    IntPtr cPtr = libretsPINVOKE.MetadataObjectList_getitem(swigCPtr, index);
    MetadataObject ret = (cPtr == IntPtr.Zero) ? null : new MetadataObject(cPtr, false);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, MetadataObject val) {
    libretsPINVOKE.MetadataObjectList_setitem(swigCPtr, index, MetadataObject.getCPtr(val));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MetadataObjectList values) {
    libretsPINVOKE.MetadataObjectList_AddRange(swigCPtr, MetadataObjectList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public MetadataObjectList GetRange(int index, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataObjectList_GetRange(swigCPtr, index, count);
    // The returned list is wrapped with true, the same flag the public constructors pass for newly
    // created native lists.
    MetadataObjectList ret = (cPtr == IntPtr.Zero) ? null : new MetadataObjectList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, MetadataObject x) {
    libretsPINVOKE.MetadataObjectList_Insert(swigCPtr, index, MetadataObject.getCPtr(x));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MetadataObjectList values) {
    libretsPINVOKE.MetadataObjectList_InsertRange(swigCPtr, index, MetadataObjectList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    libretsPINVOKE.MetadataObjectList_RemoveAt(swigCPtr, index);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    libretsPINVOKE.MetadataObjectList_RemoveRange(swigCPtr, index, count);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it builds a new native list without needing an existing instance; value is passed
  /// by its handle.
  /// </summary>
  public static MetadataObjectList Repeat(MetadataObject value, int count) {
    IntPtr cPtr = libretsPINVOKE.MetadataObjectList_Repeat(MetadataObject.getCPtr(value), count);
    MetadataObjectList ret = (cPtr == IntPtr.Zero) ? null : new MetadataObjectList(cPtr, true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    libretsPINVOKE.MetadataObjectList_Reverse__SWIG_0(swigCPtr);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    libretsPINVOKE.MetadataObjectList_Reverse__SWIG_1(swigCPtr, index, count);
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like AddRange and InsertRange, takes values by handle through getCPtr, so a null list reaches
  /// the native call as a zero pointer.
  /// </summary>
  public void SetRange(int index, MetadataObjectList values) {
    libretsPINVOKE.MetadataObjectList_SetRange(swigCPtr, index, MetadataObjectList.getCPtr(values));
if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
