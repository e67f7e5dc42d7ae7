/*
 * Wraps a native dictionary iterator as a .NET IDictionaryEnumerator. The non-generic Key, Value,
 * Entry and Current members are routed to the strongly typed members of this partial class.
 * Whether deleted entries are skipped is fixed at construction. Reset always throws, so traversing
 * again needs a new enumerator.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.Runtime;

    [Wrapper("AcDbDictionaryIterator")]
    public partial class DbDictionaryEnumerator : RXObject, IDictionaryEnumerator, IEnumerator
    {
        private bool m_bBeforeFirst;
        private bool m_bSkipDeleted;

        internal unsafe AcDbDictionaryIterator* GetImpObj()
        {
            void* pointer = this.UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (AcDbDictionaryIterator*) pointer;
        }

        /// <summary>
        /// autoDelete is passed to the RXObject base. skipDeleted is only stored here, and
        /// m_bBeforeFirst always starts as true.
        /// </summary>
        internal DbDictionaryEnumerator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, [MarshalAs(UnmanagedType.U1)] bool skipDeleted) : base(unmanagedPointer, autoDelete)
        {
            this.m_bBeforeFirst = true;
            this.m_bSkipDeleted = skipDeleted;
        }

        object IDictionaryEnumerator.Key =>
            this.Key;

        object IDictionaryEnumerator.Value =>
            this.Value;

        /// <summary>
        /// Returns the DictionaryEntry from Entry boxed as object, not the DBDictionaryEntry.
        /// </summary>
        object IEnumerator.Current =>
            ((IDictionaryEnumerator) this).Entry;

        DictionaryEntry IDictionaryEnumerator.Entry
        {
            get
            {
                // Converts the typed Current value to DictionaryEntry with an explicit cast.
                DictionaryEntry entry = (DictionaryEntry) this.Current;
                GC.KeepAlive(this);
                return entry;
            }
        }

        public virtual void Reset()
        {
            // Repositioning is not supported; every call throws InvalidOperationException.
            throw new InvalidOperationException();
        }

        public DBDictionaryEntry Entry =>
            this.Current;
    }
}
