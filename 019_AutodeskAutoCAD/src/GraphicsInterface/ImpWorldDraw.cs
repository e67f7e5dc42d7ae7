using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.GraphicsInterface;

/// <summary>
/// Concrete wrapper used internally to hand a native world draw context to managed code.
/// </summary>
internal class ImpWorldDraw : WorldDraw
{
    public ImpWorldDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
