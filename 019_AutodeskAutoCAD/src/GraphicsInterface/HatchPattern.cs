/*
 * Specializes Fill for hatch patterns; construction goes straight to Fill and the native pointer
 * is exposed as the hatch-pattern type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiHatchPattern")]
public class HatchPattern : Fill
{
    internal new unsafe AcGiHatchPattern* GetImpObj()
    {
        IntPtr intPtr = UnmanagedObject;
        void* result = intPtr.ToPointer();
        // Keeps this wrapper reachable until the pointer has been read, so the object cannot be
        // collected partway through the call.
        GC.KeepAlive(this);
        return (AcGiHatchPattern*)result;
    }

    internal HatchPattern(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
