/*
 * Disposable wrapper for a native render buffer. It holds indexed vertex and index buffers that
 * are switched on and off by index, and it reports total and active counts plus the active index
 * buffer. Type, flags and update frequency are set as properties. Unmap comes in two overloads:
 * one with no arguments, and one narrowed to a vertex field usage and usage index.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiRenderBuffer")]
    public class RenderBuffer : DisposableWrapper
    {
        public RenderBuffer() { }
        protected internal RenderBuffer(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public void Clear() { }
        public PrimitiveType Type { set { } }
        public RenderBufferFlags Flags { set { } }
        public UpdateFrequency UpdateFrequency { set { } }
        public int VertexBufferCount { get; }
        public int IndexBufferCount { get; }
        public int ActiveVertexBufferCount { get; }
        public int ActiveIndexBufferCount { get; }
        public int ActiveIndexBuffer { get; }
        /// <summary>
        /// Indices are uint, so a negative value cannot be passed; VertexBufferCount and
        /// IndexBufferCount are the counts to compare them against.
        /// </summary>
        public void ActivateVertexBuffer(uint idx) { }
        public void ActivateIndexBuffer(uint idx) { }
        public void DeactivateVertexBuffer(uint idx) { }
        public void DeactivateIndexBuffer(uint idx) { }
        public bool IsValid { get; }
        public void Unmap() { }
        public void Unmap(VertexFieldUsage usage, int usageIndex) { }
    }
}
