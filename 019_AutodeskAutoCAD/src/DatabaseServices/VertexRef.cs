/*
 * Managed wrapper over a native vertex reference, derived from SubentRef. GetImpObj turns the
 * stored UnmanagedObject handle into a typed native pointer for callers inside this assembly.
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
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.VertexRef, acdbmgd]], acdbmgd")]
    [Wrapper("AcDbVertexRef")]
    public class VertexRef : SubentRef
    {
        internal unsafe AcDbVertexRef* GetImpObj()
        {
            nint handle = UnmanagedObject;
            void* pointer = (void*)handle;
            // Keeps the wrapper alive until the handle has been read. Callers that use the
            // returned pointer afterwards must keep the wrapper reachable themselves, or
            // finalization could release the native object.
            GC.KeepAlive(this);
            return (AcDbVertexRef*)pointer;
        }

        protected internal VertexRef(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
