/*
 * Managed wrapper over a native AcDbGeoCoordinateSystem. DisposableWrapper holds the pointer, and
 * GetImpObj gives same-assembly code a typed view of it.
 */
using System;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbGeoCoordinateSystem")]
    public class GeoCoordinateSystem : DisposableWrapper
    {
        internal unsafe AcDbGeoCoordinateSystem* GetImpObj()
        {
            var ptr = (AcDbGeoCoordinateSystem*)UnmanagedObject.ToPointer();
            // Stops this wrapper from being collected before the pointer is obtained.
            GC.KeepAlive(this);
            return ptr;
        }

        protected internal GeoCoordinateSystem(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
