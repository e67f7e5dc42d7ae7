/*
 * Sealed disposable wrapper over a native iterator, exposing a string Current, a Done flag and
 * Reset. Its only constructor is protected internal, so it is built from an existing native
 * pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbPointCloudClassificationSchemeIterator")]
    public sealed class PointCloudClassificationSchemeIterator : Autodesk.AutoCAD.Runtime.DisposableWrapper
    {
        protected internal PointCloudClassificationSchemeIterator(System.IntPtr unmanagedPointer, bool autoDelete) { }
        public string Current { get; }
        public bool Done { get; }
        public void Reset() { }
        protected sealed override void DeleteUnmanagedObject() { }
    }
}
