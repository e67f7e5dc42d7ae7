/*
 * Sealed disposable wrapper over a native iterator with a string Current, a Done flag and Reset.
 * Instances come only from an existing native pointer through the protected internal constructor.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbPointCloudColorSchemeIterator")]
    public sealed class PointCloudColorSchemeIterator : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
        protected internal PointCloudColorSchemeIterator(System.IntPtr unmanagedPointer, bool autoDelete) { }
        public string Current { get; }
        public bool Done { get; }
        public void Reset() { }
        protected sealed override void DeleteUnmanagedObject() { }
    }
}
