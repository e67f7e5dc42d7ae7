/*
 * Wraps a native dictionary of object ids and walks it with a native iterator. DBDictionary
 * answers counts and lookups straight from the native object and stores objects into it.
 * DbDictionaryEnumerator holds the iterator pointer that GetEnumerator creates. It reads each
 * entry fresh on every access rather than caching it. Each native call is followed by GC.KeepAlive
 * so the wrapper cannot be collected while the call still uses its pointer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A dictionary of named objects; names ignore case and are kept in order.</summary>
    [Wrapper("AcDbDictionary")]
    public class DBDictionary : DBObject, IEnumerable
    {
        public DBDictionary() : base(NativeMethods.ObjectNew("AcDbDictionary"), true)
        {
        }

        protected internal DBDictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public unsafe int Count
        {
            get
            {
                int count = NativeMethods.DictionaryCount(GetImpObj());
                GC.KeepAlive(this);
                return count;
            }
        }

        public unsafe bool Contains(string entryName)
        {
            // A name is present exactly when the native lookup returns a non-null stub, so
            // Contains and GetAt share one test.
            bool found = NativeMethods.DictionaryGetAt(GetImpObj(), entryName) != IntPtr.Zero;
            GC.KeepAlive(this);
            return found;
        }

        /// <summary>The id stored under the name; eKeyNotFound when there is none.</summary>
        public unsafe ObjectId GetAt(string entryName)
        {
            IntPtr stub = NativeMethods.DictionaryGetAt(GetImpObj(), entryName);
            GC.KeepAlive(this);
            // A missing name throws instead of returning the null id, so callers that may miss
            // should check Contains first.
            if (stub == IntPtr.Zero)
                Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.KeyNotFound);
            return new ObjectId(stub);
        }

        /// <summary>Stores the object under the name; a new object joins the dictionary's database.</summary>
        public unsafe ObjectId SetAt(string searchKey, DBObject newValue)
        {
            IntPtr stub;
            int status = NativeMethods.DictionarySetAt(GetImpObj(), searchKey, newValue.GetImpObj(), out stub);
            // On failure this throws before AutoDelete is touched, so the caller's wrapper still
            // owns and deletes the unstored object.
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            // Once stored, the dictionary holds the native object, so the wrapper must stop
            // deleting it when it is disposed or finalized.
            newValue.AutoDelete = false;
            GC.KeepAlive(this);
            return new ObjectId(stub);
        }

        public unsafe DbDictionaryEnumerator GetEnumerator()
        {
            var enumerator = new DbDictionaryEnumerator(NativeMethods.DictionaryNewIterator(GetImpObj()), true, true);
            GC.KeepAlive(this);
            return enumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class DbDictionaryEnumerator
    {
        public unsafe bool MoveNext()
        {
            // The first call does not step, so the iterator's starting entry is visited; each
            // later call steps before checking for the end.
            if (m_bBeforeFirst)
                m_bBeforeFirst = false;
            else
                NativeMethods.DictionaryIteratorStep(GetImpObj());
            bool more = !NativeMethods.DictionaryIteratorDone(GetImpObj(), m_bSkipDeleted);
            GC.KeepAlive(this);
            return more;
        }

        public unsafe DBDictionaryEntry Current
        {
            get
            {
                string key;
                // Each access makes a new native call and builds a new entry, so Key and Value
                // below cost one call each.
                IntPtr stub = NativeMethods.DictionaryIteratorEntry(GetImpObj(), m_bSkipDeleted, out key);
                GC.KeepAlive(this);
                return new DBDictionaryEntry(key, new ObjectId(stub));
            }
        }

        public string Key => Current.Key;

        public ObjectId Value => Current.Value;
    }
}
