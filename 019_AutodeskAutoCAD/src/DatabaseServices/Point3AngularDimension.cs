/*
 * Dimension wrapper for native AcDb3PointAngularDimension, with a typed pointer accessor and a
 * constructor over an existing native object.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb3PointAngularDimension"), TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Point3AngularDimension>))]
    public class Point3AngularDimension : Dimension
    {
        internal unsafe AcDb3PointAngularDimension* GetImpObj()
        {
            unsafe
            {
                return (AcDb3PointAngularDimension*)base.GetImpObj();
            }
        }

        /// <summary>
        /// MarshalAs U1 marks autoDelete for one-byte marshaling, and both arguments pass to
        /// Dimension unchanged.
        /// </summary>
        protected internal Point3AngularDimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
