/*
 * Wraps a native object as an underlay reference and adds no members of its own to
 * UnderlayReference.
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
    [Wrapper("AcDbDgnReference")]
    public class DgnReference : UnderlayReference
    {
        /// <summary>
        /// Only this assembly or subclasses can create one; the pointer and autoDelete flag go to
        /// the base unchanged.
        /// </summary>
        protected internal DgnReference(IntPtr unmanagedObjPtr, bool autoDelete) :
            base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
