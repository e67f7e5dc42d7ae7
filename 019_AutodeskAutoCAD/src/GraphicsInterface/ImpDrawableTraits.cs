using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.GraphicsInterface;

internal sealed class ImpDrawableTraits : DrawableTraits
{
    public ImpDrawableTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Setting layer flags through this wrapper always throws NotSupportedException.
    /// </summary>
    protected sealed override void SetLayerFlags(LayerFlags flags)
    {
        throw new NotSupportedException();
    }
}
