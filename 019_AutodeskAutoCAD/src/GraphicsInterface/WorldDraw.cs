/*
 * Adds a world-geometry accessor on top of CommonDraw and exposes the native pointer as the
 * world-draw type; ImpWorldDraw supplies the implementation.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable CS1591
namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiWorldDraw")]
public abstract class WorldDraw : CommonDraw
{
    public abstract WorldGeometry Geometry { get; }

    internal new unsafe AcGiWorldDraw* GetImpObj()
    {
        return (AcGiWorldDraw*)(void*)base.GetImpObj();
    }

    /// <summary>
    /// Protected, unlike CommonDraw's internal constructor, so only subclasses can call it; both
    /// arguments go straight to CommonDraw.
    /// </summary>
    protected WorldDraw(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1, SizeConst = 1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }
}

#pragma warning restore CS1591
