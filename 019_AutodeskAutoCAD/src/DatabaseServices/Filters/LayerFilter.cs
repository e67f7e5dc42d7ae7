/*
 * Wraps a native layer filter object and exposes only the number of layers it holds. It reads that
 * number through one native call on the cast pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Filters;

[Wrapper("AcDbLayerFilter")]
public class LayerFilter : Filter
{
    /// <summary>
    /// Casts the base pointer to the layer filter type so that the native count call can use it.
    /// </summary>
    internal unsafe AcDbLayerFilter* GetImpObj()
    {
        return (AcDbLayerFilter*)base.GetImpObj();
    }

    protected internal LayerFilter(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    ///<summary>
    ///<para>Gets the number of layers in the filter.</para>
    ///</summary>
    public unsafe int LayerCount
    {
        get
        {
            // Queried from the native object on each read; the count is not cached.
            int result = NativeMethods.LayerFilterLayerCount(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }
}
