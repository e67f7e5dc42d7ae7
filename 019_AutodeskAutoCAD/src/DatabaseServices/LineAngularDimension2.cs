/*
 * Ties Dimension, through the Wrapper attribute, to native AcDb2LineAngularDimension, adding only
 * a typed pointer accessor and a constructor that wraps an existing native object.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb2LineAngularDimension"), TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<LineAngularDimension2>))]
    public class LineAngularDimension2 : Dimension
    {
        /// <summary>
        /// The cast of the base pointer is unchecked, so the result is valid only when the wrapped
        /// object really is that native type.
        /// </summary>
        internal unsafe AcDb2LineAngularDimension* GetImpObj()
        {
            unsafe
            {
                return (AcDb2LineAngularDimension*)base.GetImpObj();
            }
        }

        protected internal LineAngularDimension2(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
