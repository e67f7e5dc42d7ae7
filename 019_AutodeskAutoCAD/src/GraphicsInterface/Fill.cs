/*
 * Wraps a native fill object as an RXObject, adding only a typed native-pointer accessor and
 * passing construction to the base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiFill")]
public class Fill : RXObject
{
    internal new unsafe AcGiFill* GetImpObj()
    {
        return (AcGiFill*)(void*)base.GetImpObj();
    }

    internal Fill(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
