/*
 * A read-only view of a native list of strings (the fields of a DmqlQuery, the attribute names
 * of a metadata element, the columns of a search result set), in the style of the Metadata*List
 * collections: Count, the indexer and a typed enumerator that stops once the size changes (also
 * as IEnumerable<string>, for LINQ).
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace librets
{
    public class StringVector : IDisposable, IEnumerable<string> {
        /// <summary>
        /// Native address paired with this wrapper, so the wrapper stays reachable while a call
        /// that passes the HandleRef runs; once Dispose swaps in a zero handle, every later Dispose
        /// skips the native delete.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper has to free the list; when false it views a list that
        /// something else frees, and Dispose merely forgets the address.
        /// </summary>
        protected bool swigCMemOwn;

        internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so a caller can pass an optional StringVector to
        /// native code without its own null test.
        /// </summary>
        internal static HandleRef getCPtr(StringVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs the same Dispose, so an owned list is freed even when no caller disposes it; a list
        /// already disposed is skipped by the zero-handle test.
        /// </summary>
        ~StringVector() {
            Dispose();
        }

        public virtual void Dispose() {
            // The lock keeps two Dispose calls on one object from both reaching the native delete.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is dropped before the delete, so no later path can ask for a
                        // second delete of the same list.
                        swigCMemOwn = false;
                        libretsPINVOKE.delete_StringVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // After any Dispose there is nothing left for the finalizer to free, so the object
                // is taken off the finalization queue.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// A bad index comes back from native code as ArgumentOutOfRangeException.
        /// </summary>
        public string this[int index]  {
            get {
                return getitem(index);
            }
        }

        public int Count {
            get {
                // Each read asks native code for the live size, which is how MoveNext notices a
                // list that grew or shrank mid-enumeration; the uint result is cast to int.
                return (int)size();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new StringVectorEnumerator(this);
        }

        IEnumerator<string> IEnumerable<string>.GetEnumerator() {
            return new StringVectorEnumerator(this);
        }

        /// <summary>
        /// foreach binds to this typed method rather than the interface ones; all three build a
        /// fresh enumerator with its own size snapshot.
        /// </summary>
        public StringVectorEnumerator GetEnumerator() {
            return new StringVectorEnumerator(this);
        }

        /// <summary>
        /// Takes the size when created and stops once the live size differs.
        /// </summary>
        public sealed class StringVectorEnumerator : IEnumerator<string>
        {
            private StringVector collectionRef;
            private int currentIndex;
            private object currentObject;
            private int currentSize;

            public StringVectorEnumerator(StringVector collection)
            {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                // Size at creation; MoveNext and Reset compare the live Count against it.
                currentSize = collectionRef.Count;
            }

            public string Current
            {
                get
                {
                    // Checks run in order: not started, past the snapshot's last index, then a
                    // null cached item, which MoveNext leaves whenever it returns false.
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (string)currentObject;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public bool MoveNext()
            {
                int size = collectionRef.Count;
                // Example: with snapshot 3 and live size 3, calls reach indices 0, 1 and 2; if the
                // list grows to 4 after index 1, the next call sees 4 against 3 and returns false.
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    // The item is read now, so Current makes no native call and returns the same
                    // string until the next step.
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            public void Reset()
            {
                // Position is cleared before the size check, so even a throwing Reset leaves the
                // enumerator before the first item; the snapshot is not retaken, so a changed list
                // keeps failing.
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// The enumerator holds no native resource and does not own the list, so there is
            /// nothing to release.
            /// </summary>
            public void Dispose()
            {
            }
        }

        private uint size() {
            uint ret = libretsPINVOKE.StringVector_size(swigCPtr);
            // A native error arrives through the callback during the call and waits in a
            // thread-static slot; this check rethrows it here, on the calling thread.
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private string getitem(int index) {
            string ret = libretsPINVOKE.StringVector_getitem(swigCPtr, index);
            if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
