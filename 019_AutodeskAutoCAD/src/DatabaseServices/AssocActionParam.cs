/*
 * Wraps a native associative action parameter as a managed DBObject and exposes its name as a .NET
 * string. The constructor passes the native pointer and autoDelete flag to the base wrapper.
 * GetImpObj reinterprets the base pointer as the parameter's native type, and Name reads through
 * that pointer.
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
    [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocActionParam, acdbmgd]], acdbmgd")]
    [Wrapper("AcDbAssocActionParam")]
    public class AssocActionParam : DBObject
    {
        internal unsafe AcDbAssocActionParam* GetImpObj()
        {
            return (AcDbAssocActionParam*)base.GetImpObj();
        }

        protected internal AssocActionParam(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe string Name
        {
            get
            {
                string name = new string(Module1.aiwx(Module1.aanq(GetImpObj())));
                // Keeps this wrapper reachable until the native calls have returned, so the
                // collector cannot finalize it and release the native object while its pointer is
                // still being read.
                GC.KeepAlive(this);
                return name;
            }
        }
    }
}
