using System;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Represents a rectangular array of data.
    /// </summary>
    /// <remarks>
    /// <para>Corresponding C++ library: AcDbMgd.dll</para>
    /// <para>Corresponding managed library: AcDbMgd.dll</para>
    /// </remarks>
    [Wrapper("AcDbTableContent")]
    public class TableContent : FormattedTableData
    {
        /// <summary>
        /// This shadows the base GetImpObj and retypes the pointer as AcDbTableContent. It takes no
        /// new ownership: autoDelete, passed through the constructor, decides whether the native
        /// object is freed along with the wrapper. Callers must keep this instance alive while they
        /// use the pointer.
        /// </summary>
        internal unsafe AcDbTableContent* GetImpObj() =>
            (AcDbTableContent*)base.GetImpObj();

        /// <summary>
        /// Initializes a new instance of the TableContent class. 
        /// </summary>
        /// <param name='unmanagedPointer'>
        /// Internal system handle.
        /// </param>
        /// <param name='autoDelete'>
        /// Delete upon GC?
        /// </param>
        /// <remarks>
        /// <para>Not intended to be called outside of AutoCAD.</para>
        /// <para>Automatically called from generated wrapper code.</para>
        /// <para>Corresponding unmanaged method: N/A</para>
        /// </remarks>
        protected internal TableContent(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

}
