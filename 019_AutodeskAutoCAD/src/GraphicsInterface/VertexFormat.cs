/*
 * Disposable wrapper for a native vertex format that exposes its VertexField array, the stream
 * count and the minimum and maximum stream indices, plus Clear.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGi::VertexFormat")]
    public class VertexFormat : DisposableWrapper
    {
        public VertexFormat() { }
        protected internal VertexFormat(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public int StreamCount { get; }
        public int MinStream { get; }
        public int MaxStream { get; }
        public void Clear() { }
        public VertexField[] Fields { get; }
    }
}
