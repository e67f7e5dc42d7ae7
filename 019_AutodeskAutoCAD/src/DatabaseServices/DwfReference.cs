/*
 * Gives a native object an UnderlayReference wrapper that has no members beyond the inherited
 * ones.
 */
using System;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.GraphicsSystem;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDwfReference")]
    public class DwfReference : UnderlayReference
    {
        /// <summary>
        /// Protected internal, so only same-assembly code or subclasses can wrap a pointer; both
        /// arguments are forwarded untouched.
        /// </summary>
        protected internal DwfReference(IntPtr unmanagedObjPtr, bool autoDelete) :
            base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
