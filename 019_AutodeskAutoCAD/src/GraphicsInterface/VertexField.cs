/*
 * Describes one field of a vertex layout: its type, usage, offset, stream index and usage index.
 * The five-argument constructor takes them in that order, and its stream parameter corresponds to
 * the StreamIndex property.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGi::VertexField")]
    public class VertexField : DisposableWrapper
    {
        public VertexField(VertexFieldType type, VertexFieldUsage usage, int offset, int stream, int usageIndex) { }
        public VertexField() { }
        protected internal VertexField(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public VertexFieldType Type { set { } }
        public VertexFieldUsage Usage { set { } }
        public int Offset { set { } }
        public int StreamIndex { set { } }
        public int UsageIndex { set { } }
    }
}
