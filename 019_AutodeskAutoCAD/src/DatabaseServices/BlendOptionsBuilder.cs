/*
 * Builds blend options around one held BlendOptions instance. Reads go through that instance's
 * getters. Writes to Simplify, Solid, Quality and DriveMode call native setters on its pointer and
 * pass any status other than OK to Interop.ThrowExceptionForErrorStatus. ToBlendOptions returns a
 * new BlendOptions constructed from the held one, while the internal Value returns the held
 * instance itself.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
public class BlendOptionsBuilder
{
    private BlendOptions m_value;
    internal BlendOptions Value => m_value;
    /// <summary>
    /// Holds a new BlendOptions built from value, not value itself.
    /// </summary>
    public BlendOptionsBuilder(BlendOptions value) { m_value = new BlendOptions(value); }
    public BlendOptionsBuilder() { m_value = new BlendOptions(); }
    public unsafe bool Simplify
    {
        get { bool ret_val = m_value.Simplify; GC.KeepAlive(this); return ret_val; }
        set
        {
            // The setter writes to the held instance's native object directly, so a later Simplify
            // read through m_value sees the new setting.
            int ret_val = (int)Module1.aaoq(m_value.GetImpObj(), value);
            if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool Solid
    {
        get { bool ret_val = m_value.Solid; GC.KeepAlive(this); return ret_val; }
        set
        {
            int ret_val = (int)Module1.aaop(m_value.GetImpObj(), value);
            if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
            GC.KeepAlive(this);
        }
    }
    public unsafe uint Quality
    {
        get { uint ret_val = m_value.Quality; GC.KeepAlive(this); return ret_val; }
        set
        {
            int ret_val = (int)Module1.aaoo(m_value.GetImpObj(), value);
            if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// CoplanarPoint and CoplanarDirection can only be read through the builder; it offers no
    /// setter for them.
    /// </summary>
    public Point3d? CoplanarPoint { get { Point3d? ret_val = m_value.CoplanarPoint; GC.KeepAlive(this); return ret_val; } }
    public Vector3d? CoplanarDirection { get { Vector3d? ret_val = m_value.CoplanarDirection; GC.KeepAlive(this); return ret_val; } }
    public unsafe BlendOptions.DriveModeType DriveMode
    {
        get { BlendOptions.DriveModeType ret_val = m_value.DriveMode; GC.KeepAlive(this); return ret_val; }
        set
        {
            // The managed enum is cast straight to the native one, relying on both having the same
            // numbering.
            int ret_val = (int)Module1.aaol(m_value.GetImpObj(), (AcDbBlendOptions.DriveModeType)value);
            if (ret_val != (int)ErrorStatus.OK) Interop.ThrowExceptionForErrorStatus(ret_val);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Each call constructs a fresh BlendOptions from the held instance, and m_value stays in the
    /// builder for later changes.
    /// </summary>
    public BlendOptions ToBlendOptions() => new BlendOptions(m_value);
}
}
