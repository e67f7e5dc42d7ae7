/*
 * Disposable wrapper for a native index buffer with manual reference counting through AddRef,
 * DelRef and RefCount. Its constructor taking type, count and chunk is private, so outside code
 * gets instances by wrapping a pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGi::IndexBuffer")]
    public class IndexBuffer : DisposableWrapper
    {
        private IndexBuffer(IndexBufferType type, int count, IntPtr chunk) { }
        protected internal IndexBuffer(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public void AddRef() { }
        public void DelRef() { }
        public ulong RefCount { get; }
        public IndexBufferType Type { get; }
        public BaseBuffer Buffer { get; }
    }
}
