using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.GraphicsInterface;

/// <summary>
/// Sealed concrete wrapper that exposes native sub-entity traits through the abstract base.
/// </summary>
internal sealed class ImpSubEntityTraits : SubEntityTraits
{
    public ImpSubEntityTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}
