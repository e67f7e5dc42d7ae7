/*
 * Wraps a native spatial filter object. It exposes a read-only check for a perspective camera and
 * a readable and writable inverted flag. Each member makes one native call on the cast pointer,
 * followed by GC.KeepAlive so the wrapper stays reachable while the call runs.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Filters;

[Wrapper("AcDbSpatialFilter")]
public class SpatialFilter : Filter
{
    /// <summary>
    /// Casts the base pointer to the spatial filter type for the native calls below.
    /// </summary>
    internal unsafe AcDbSpatialFilter* GetImpObj()
    {
        return (AcDbSpatialFilter*)base.GetImpObj();
    }

    protected internal SpatialFilter(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    ///<summary>
    ///<para>Returns whether the filter contains a perspective camera.</para>
    ///</summary>
    public unsafe bool HasPerspectiveCamera
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // Read-only. The result is marshalled as a one-byte bool and is not cached.
            bool result = NativeMethods.SpatialFilterHasPerspectiveCamera(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    ///<summary>
    ///<para>Gets or sets whether the filter is inverted.</para>
    ///</summary>
    public unsafe bool Inverted
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = NativeMethods.SpatialFilterIsInverted(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // A nonzero native status becomes an exception through Interop, so a rejected change
            // never fails silently.
            int num = (int)NativeMethods.SpatialFilterSetInverted(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }
}
