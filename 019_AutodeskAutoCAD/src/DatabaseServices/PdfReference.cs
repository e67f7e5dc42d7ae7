/*
 * Exposes a native object as an UnderlayReference subtype that inherits all its behaviour.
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
    [Wrapper("AcDbPdfReference")]
    public class PdfReference : UnderlayReference
    {
        /// <summary>
        /// Callable only within this assembly or from subclasses; it passes the pointer and
        /// autoDelete flag straight to the base constructor.
        /// </summary>
        protected internal PdfReference(IntPtr unmanagedObjPtr, bool autoDelete) :
            base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
