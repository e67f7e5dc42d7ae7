/*
 * Wraps native linked table data and creates TableEnumerator objects over it, either with default
 * settings or with a chosen TableEnumeratorOption. Each call allocates a new native enumerator and
 * hands it to the wrapper with autoDelete true, so every returned enumerator is separate from the
 * others.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.Runtime;

    [Wrapper("AcDbLinkedTableData")]
    public class LinkedTableData : LinkedData
    {
        internal unsafe AcDbLinkedTableData* GetImpObj() =>
            ((AcDbLinkedTableData*) base.GetImpObj());

        /// <summary>
        /// Factory that only forwards its arguments to the constructor.
        /// </summary>
        protected internal static LinkedTableData Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) => 
            new LinkedTableData(unmanagedPointer, autoDelete);

        protected internal LinkedTableData(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe TableEnumerator GetEnumerator(TableEnumeratorOption option)
        {
            IntPtr ptr;
            AcDbLinkedTableData* impObj = this.GetImpObj();
            // The option is cast to the native enum by numeric value, and the second argument is
            // passed as 0.
            ptr = new IntPtr((void*) arxNew_AcDbLinkedTableDataTableEnumerator__AcDbLinkedTableData_ptr_AcDb_TableIteratorOption(impObj, (ulong)0L, (AcDb.TableIteratorOption) option));
            // autoDelete true makes the TableEnumerator responsible for the native enumerator just
            // allocated; the third argument is null.
            TableEnumerator enumerator = new TableEnumerator(ptr, true, null);
            GC.KeepAlive(this);
            return enumerator;
        }

        public unsafe TableEnumerator GetEnumerator()
        {
            // Same as the overload above, but the native enumerator is created without an option
            // argument.
            IntPtr ptr = new IntPtr((void*) arxNew_AcDbLinkedTableDataTableEnumerator_AcDbLinkedTableData_ptr(this.GetImpObj()));
            TableEnumerator enumerator = new TableEnumerator(ptr, true, null);
            GC.KeepAlive(this);
            return enumerator;
        }
    }
}
