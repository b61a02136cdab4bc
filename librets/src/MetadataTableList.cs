/*
 * Wraps a native list of MetadataTable objects behind a managed list-style API: every public
 * member forwards to one libretsPINVOKE entry point through the swigCPtr handle and then rethrows
 * any exception the native side left pending, so native errors surface right after each call. Item
 * reads wrap the returned pointer in a fresh MetadataTable, while range operations take or return
 * whole MetadataTableList wrappers. The nested enumerator keeps the list size from when it was
 * created and stops once the live size differs, so enumeration needs the list's size left
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace librets
{
    public partial class MetadataTableList : IDisposable, IEnumerable {
        /// <summary>
        /// Handle to the native list that every call passes; as a HandleRef it also keeps this
        /// wrapper from being collected while a native call is running.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Whether this wrapper is responsible for the native list; the public constructors,
        /// GetRange and Repeat all pass true.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// A null list maps to a zero handle, so AddRange, InsertRange and SetRange hand the native
        /// side a null pointer instead of throwing here.
        /// </summary>
        internal static HandleRef getCPtr(MetadataTableList obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// If the caller never disposes the wrapper, the finalizer still routes cleanup through
        /// Dispose.
        /// </summary>
        ~MetadataTableList() {
            Dispose();
        }

        /// <summary>
        /// Chains to this() first, so the native list already exists before the null check; each
        /// element is cast to MetadataTable, and a foreign element throws partway through, leaving
        /// the earlier ones added.
        /// </summary>
        public MetadataTableList(ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (MetadataTable element in c)
                this.Add(element);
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
        /// Reads go through getitem, not getitemcopy, and writes pass the value's native pointer to
        /// setitem.
        /// </summary>
        public MetadataTable this[int index]  {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Reported from the native capacity, which can exceed Count.
        /// </summary>
        public int Capacity {
            get {
                return (int)capacity();
            }
            // The int-to-uint comparison widens both sides to long, so any negative value is
            // rejected here before the uint cast; for example, with Count 5, Capacity = 3 throws
            // and Capacity = 10 reserves 10.
            set {
                if (value < size())
                    throw new ArgumentOutOfRangeException("Capacity");
                this.reserve((uint)value);
            }
        }

        /// <summary>
        /// The native size is unsigned and is cast to int for the ICollection contract.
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

        public void CopyTo(System.Array array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(System.Array array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All checks run before anything is written, so a rejected call leaves the array
        /// untouched; for example, Count 5, index 3, count 3 gives 6 &gt; 5 and throws, while index
        /// 3, count 2 copies items 3 and 4. Elements come from getitemcopy, not the indexer.
        /// </summary>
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
            if (index+count > this.Count || arrayIndex+count > array.Length)
              throw new ArgumentException("Number of elements to copy is too large.");
            for (int i=0; i<count; i++)
              array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new MetadataTableListEnumerator(this);
        }

        /// <summary>
        /// foreach binds to this public method, so loops get the typed enumerator and a
        /// MetadataTable Current without casting.
        /// </summary>
        public MetadataTableListEnumerator GetEnumerator() {
            return new MetadataTableListEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class MetadataTableListEnumerator : IEnumerator
        {
            private MetadataTableList collectionRef;
            private int currentIndex;
            private object currentObject;
            /// <summary>
            /// Size snapshot taken at construction; MoveNext and Reset compare the live Count
            /// against it to detect added or removed items.
            /// </summary>
            private int currentSize;

            public MetadataTableListEnumerator(MetadataTableList collection)
            {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public MetadataTable Current
            {
                // A null currentObject means MoveNext failed or never ran, so after the last
                // element or a size change Current reports a modified collection; a null element
                // in the list has the same effect.
                get
                {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (MetadataTable)currentObject;
                }
            }

            // Type-unsafe IEnumerator.Current
            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public bool MoveNext()
            {
                // Both conditions must hold: a next index inside the list, and a size equal to the
                // snapshot. With three items, the fourth call returns false and leaves
                // currentIndex at 2.
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    // Fetched eagerly through the indexer, so Current only returns the cached
                    // wrapper.
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// The position is cleared before the size check, so even a throwing Reset leaves the
            /// enumerator unstarted, but its snapshot is not refreshed and later MoveNext calls
            /// keep failing.
            /// </summary>
            public void Reset()
            {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }
        }

        public void Clear() {
            libretsPINVOKE.MetadataTableList_Clear(swigCPtr);
            // The same pending-exception check follows every native call in this class; skipping
            // it would let a native failure go unnoticed until some later call.
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void Add(MetadataTable x) {
            libretsPINVOKE.MetadataTableList_Add(swigCPtr, MetadataTable.getCPtr(x));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Private and unsigned; Count, Capacity and the enumerator read the size through the
        /// int-returning wrapper members.
        /// </summary>
        private uint size() {
            uint ret = libretsPINVOKE.MetadataTableList_size(swigCPtr);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint capacity() {
            uint ret = libretsPINVOKE.MetadataTableList_capacity(swigCPtr);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void reserve(uint n) {
            libretsPINVOKE.MetadataTableList_reserve(swigCPtr, n);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates an empty native list and gives this wrapper ownership of it.
        /// </summary>
        public MetadataTableList() : this(libretsPINVOKE.new_MetadataTableList__SWIG_0(), true) {
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The capacity is passed straight to native construction; Count starts at zero.
        /// </summary>
        public MetadataTableList(int capacity) : this(libretsPINVOKE.new_MetadataTableList__SWIG_1(capacity), true) {
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Used by CopyTo; a zero pointer becomes null, and the pending check runs after wrapping,
        /// so an exception takes priority over the returned wrapper.
        /// </summary>
        private MetadataTable getitemcopy(int index) {
            IntPtr cPtr = libretsPINVOKE.MetadataTableList_getitemcopy(swigCPtr, index);
            MetadataTable ret = (cPtr == IntPtr.Zero) ? null : new MetadataTable(cPtr, false);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Backs the indexer getter; each call builds a new wrapper, so two reads of the same index
        /// give distinct MetadataTable objects.
        /// </summary>
        private MetadataTable getitem(int index) {
            IntPtr cPtr = libretsPINVOKE.MetadataTableList_getitem(swigCPtr, index);
            MetadataTable ret = (cPtr == IntPtr.Zero) ? null : new MetadataTable(cPtr, false);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, MetadataTable val) {
            libretsPINVOKE.MetadataTableList_setitem(swigCPtr, index, MetadataTable.getCPtr(val));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddRange(MetadataTableList values) {
            libretsPINVOKE.MetadataTableList_AddRange(swigCPtr, MetadataTableList.getCPtr(values));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The result is a separate owned list; a zero pointer from the native side yields null.
        /// </summary>
        public MetadataTableList GetRange(int index, int count) {
            IntPtr cPtr = libretsPINVOKE.MetadataTableList_GetRange(swigCPtr, index, count);
            MetadataTableList ret = (cPtr == IntPtr.Zero) ? null : new MetadataTableList(cPtr, true);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, MetadataTable x) {
            libretsPINVOKE.MetadataTableList_Insert(swigCPtr, index, MetadataTable.getCPtr(x));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, MetadataTableList values) {
            libretsPINVOKE.MetadataTableList_InsertRange(swigCPtr, index, MetadataTableList.getCPtr(values));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index) {
            libretsPINVOKE.MetadataTableList_RemoveAt(swigCPtr, index);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            libretsPINVOKE.MetadataTableList_RemoveRange(swigCPtr, index, count);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static, so no existing list is involved; the returned list is owned by its wrapper.
        /// </summary>
        public static MetadataTableList Repeat(MetadataTable value, int count) {
            IntPtr cPtr = libretsPINVOKE.MetadataTableList_Repeat(MetadataTable.getCPtr(value), count);
            MetadataTableList ret = (cPtr == IntPtr.Zero) ? null : new MetadataTableList(cPtr, true);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse() {
            libretsPINVOKE.MetadataTableList_Reverse__SWIG_0(swigCPtr);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reverses only count items starting at index, leaving the rest in place.
        /// </summary>
        public void Reverse(int index, int count) {
            libretsPINVOKE.MetadataTableList_Reverse__SWIG_1(swigCPtr, index, count);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Writes the elements of values over this list starting at index.
        /// </summary>
        public void SetRange(int index, MetadataTableList values) {
            libretsPINVOKE.MetadataTableList_SetRange(swigCPtr, index, MetadataTableList.getCPtr(values));
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
