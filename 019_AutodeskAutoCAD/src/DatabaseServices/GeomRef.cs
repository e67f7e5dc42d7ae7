/*
 * Abstract managed base for native geometry reference wrappers, built directly on RXObject. It
 * cannot be instantiated itself. Its protected constructor forwards the native pointer and
 * autoDelete flag to RXObject.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;
using System;
using System.Runtime;
using System.Diagnostics.CodeAnalysis;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;

#pragma warning disable 1591 // disabling warnings until we can provide full documentation

namespace Autodesk.AutoCAD.DatabaseServices
{
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.GeomRef, acdbmgd]], acdbmgd")]
    [Wrapper("AcDbGeomRef")]
    public abstract class GeomRef : RXObject
    {
        internal unsafe AcDbGeomRef* GetImpObj()
        {
            nint handle = UnmanagedObject;
            void* pointer = (void*)handle;
            // Keeps the wrapper alive until UnmanagedObject has been read. Callers that use the
            // returned pointer later must keep the wrapper reachable themselves, or finalization
            // could release the native object.
            GC.KeepAlive(this);
            return (AcDbGeomRef*)pointer;
        }

        protected internal GeomRef(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
