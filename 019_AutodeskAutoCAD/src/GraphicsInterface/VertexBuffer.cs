/*
 * Disposable wrapper for a native vertex buffer with AddRef, DelRef and RefCount. Its VertexFormat
 * constructor is private, so instances are made by wrapping a pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGi::VertexBuffer")]
    public class VertexBuffer : DisposableWrapper
    {
        private VertexBuffer(VertexFormat format) { }
        protected internal VertexBuffer(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public void AddRef() { }
        public void DelRef() { }
        public ulong RefCount { get; }
        public VertexFormat Format { set { } }
    }
}
