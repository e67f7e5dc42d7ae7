using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The members of SymbolTable that the native half holds: records by name, adding, and
    /// enumeration of record ids in the order they were added.
    /// </summary>
    public abstract partial class SymbolTable
    {
        public unsafe SymbolTableEnumerator GetEnumerator()
        {
            var enumerator = new SymbolTableEnumerator(NativeMethods.SymbolTableNewIterator(GetImpObj()), true, SkipDeleted);
            GC.KeepAlive(this);
            return enumerator;
        }

        /// <summary>True when a live record has the name (names ignore case).</summary>
        public unsafe bool Has(string key)
        {
            bool has = NativeMethods.SymbolTableGetAt(GetImpObj(), key) != IntPtr.Zero;
            GC.KeepAlive(this);
            return has;
        }

        public bool Has(ObjectId id)
        {
            foreach (ObjectId record in this)
                if (record == id)
                    return true;
            return false;
        }

        /// <summary>The id of the record with the name; eKeyNotFound when there is none.</summary>
        public unsafe ObjectId this[string key]
        {
            get
            {
                IntPtr stub = NativeMethods.SymbolTableGetAt(GetImpObj(), key);
                GC.KeepAlive(this);
                if (stub == IntPtr.Zero)
                    Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.KeyNotFound);
                return new ObjectId(stub);
            }
        }

        /// <summary>
        /// Adds a new record to the table, which must be open for write; a name that a live record
        /// has already raises eDuplicateRecordName.
        /// </summary>
        public unsafe ObjectId Add(SymbolTableRecord value)
        {
            IntPtr stub;
            int status = NativeMethods.SymbolTableAdd(GetImpObj(), value.GetImpObj(), out stub);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            value.AutoDelete = false;
            GC.KeepAlive(this);
            return new ObjectId(stub);
        }
    }

    public partial class SymbolTableEnumerator
    {
        public unsafe ObjectId Current
        {
            get
            {
                ObjectId id = new ObjectId(NativeMethods.SymbolTableIteratorGetRecordId(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }
    }

    public abstract partial class SymbolTableRecord
    {
        /// <summary>The record's name; names of one table differ regardless of case.</summary>
        public unsafe string Name
        {
            get
            {
                string name = NativeMethods.SymbolTableRecordName(GetImpObj());
                GC.KeepAlive(this);
                return name;
            }
            set
            {
                int status = NativeMethods.SymbolTableRecordSetName(GetImpObj(), value);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
                GC.KeepAlive(this);
            }
        }
    }

    [Wrapper("AcDbLayerTable")]
    public sealed class LayerTable : SymbolTable
    {
        internal LayerTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
