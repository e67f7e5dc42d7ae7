/*
 * Managed wrapper over a native edge reference, derived from SubentRef. GetImpObj turns the stored
 * UnmanagedObject handle into a typed native pointer for callers inside this assembly.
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
    [Wrapper("AcDbEdgeRef")]
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.EdgeRef, acdbmgd]], acdbmgd")]
    public class EdgeRef : SubentRef
    {
        internal unsafe AcDbEdgeRef* GetImpObj()
        {
            nint handle = UnmanagedObject;
            void* pointer = (void*)handle;
            // Keeps the wrapper alive until the handle has been read. Callers that use the
            // returned pointer afterwards must keep the wrapper reachable themselves.
            GC.KeepAlive(this);
            return (AcDbEdgeRef*)pointer;
        }

        protected internal EdgeRef(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
