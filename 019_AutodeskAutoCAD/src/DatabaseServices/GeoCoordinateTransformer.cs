/*
 * Wraps a native AcDbGeoCoordinateSystemTransformer in a DisposableWrapper. The constructor's
 * autoDelete flag passes ownership to the base, and GetImpObj exposes the typed pointer
 * internally.
 */
using System;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGeoCoordinateSystemTransformer")]
    public class GeoCoordinateTransformer : DisposableWrapper
    {
        internal unsafe AcDbGeoCoordinateSystemTransformer* GetImpObj()
        {
            var ptr = (AcDbGeoCoordinateSystemTransformer*)UnmanagedObject.ToPointer();
            // Holds this wrapper alive until the raw pointer has been cast and returned.
            GC.KeepAlive(this);
            return ptr;
        }

        protected internal GeoCoordinateTransformer(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
