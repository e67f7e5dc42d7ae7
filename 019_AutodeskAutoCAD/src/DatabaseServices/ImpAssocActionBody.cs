/*
 * Internal subclass of AssocActionBody whose only member is a public constructor. The constructor
 * forwards the native pointer and autoDelete flag to the base, so code in this assembly can wrap
 * an existing native action body.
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
    internal class ImpAssocActionBody : AssocActionBody
    {
        public ImpAssocActionBody(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
