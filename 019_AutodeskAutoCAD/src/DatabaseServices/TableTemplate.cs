using System;
using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Defines a rectangular array of data, suitable for caching in a content repository.
    /// </summary>
    /// <remarks>
    /// <para>Corresponding C++ library: AcDbMgd.dll</para>
    /// <para>Corresponding managed library: AcDbMgd.dll</para>
    /// </remarks>
    [Wrapper("AcDbTableTemplate")]
    public class TableTemplate : TableContent
    {
        /// <summary>
        /// TableTemplate extends TableContent, so the pointer from the TableContent accessor is
        /// cast again, one level further down. Each level adds only a narrower cast. The native
        /// object and its lifetime stay under the control of the autoDelete flag set at
        /// construction.
        /// </summary>
        internal unsafe AcDbTableTemplate* GetImpObj() =>
            (AcDbTableTemplate*)base.GetImpObj();

        /// <summary>
        /// Initializes a new instance of the TableTemplate class. 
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
        protected internal TableTemplate(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

}
