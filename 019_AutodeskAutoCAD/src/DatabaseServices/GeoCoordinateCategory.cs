/*
 * Managed wrapper that holds a native AcDbGeoCoordinateSystemCategory pointer through
 * DisposableWrapper and returns it typed to code in the same assembly.
 */
using System;

using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGeoCoordinateSystemCategory")]
    public class GeoCoordinateCategory : DisposableWrapper
    {
        internal unsafe AcDbGeoCoordinateSystemCategory* GetImpObj()
        {
            var ptr = (AcDbGeoCoordinateSystemCategory*)UnmanagedObject.ToPointer();
            // Keeps this wrapper reachable until the pointer has been read.
            GC.KeepAlive(this);
            return ptr;
        }

        protected internal GeoCoordinateCategory(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
