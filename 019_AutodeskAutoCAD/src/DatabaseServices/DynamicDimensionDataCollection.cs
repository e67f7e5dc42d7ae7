/*
 * Exposes a native collection as a non-generic ICollection. Enumeration goes through a dedicated
 * enumerator built over this instance. Both CopyTo overloads read items by index, from zero up to
 * Count, into the target array starting at the given offset.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public sealed partial class DynamicDimensionDataCollection : Autodesk.AutoCAD.Runtime.DisposableWrapper, System.Collections.ICollection
    {
        /// <summary>
        /// Reads the native pointer from UnmanagedObject, and KeepAlive keeps this wrapper
        /// reachable until that read is done.
        /// </summary>
        internal unsafe alx* GetImpObj()
        {
            nint ptr = UnmanagedObject;
            void* ptr2 = (void*)ptr;
            System.GC.KeepAlive(this);
            return (alx*)ptr2;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator result = new DynamicDimensionDataCollectionEnumerator(this);
            return result;
        }

        public void CopyTo(DynamicDimensionData[] array, int index)
        {
            int i = 0;
            // Count is checked before the do loop, so an empty collection writes nothing; for
            // example, Count 3 with index 2 fills array[2], array[3] and array[4].
            if (0 < this.Count)
            {
                do
                {
                    DynamicDimensionData item = this[i];
                    array[i + index] = item;
                    i++;
                }
                while (i < this.Count);
            }
        }

        /// <summary>
        /// A null SyncRoot and a false IsSynchronized mean callers get no synchronization object
        /// from this collection.
        /// </summary>
        object System.Collections.ICollection.SyncRoot => null;

        bool System.Collections.ICollection.IsSynchronized => false;

        void System.Collections.ICollection.CopyTo(System.Array array, int index)
        {
            int i = 0;
            if (0 < this.Count)
            {
                do
                {
                    array.SetValue(this[i], i + index);
                    i++;
                }
                while (i < this.Count);
            }
            System.GC.KeepAlive(this);
        }
    }
}
