/*
 * Disposable wrapper over the void specialization of the native base buffer template. It has
 * setters for capacity, count, stride and the raw buffer pointer, a readable Incarnation counter
 * with BumpIncarnation, and Unmap.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    // template<> ::AcGi::BaseBuffer<void>

    [Wrapper("AcGi::BaseBuffer<void>")]
    public class BaseBuffer : DisposableWrapper
    {
        /// <summary>
        /// Internal rather than private, so other types in this assembly can read or set it
        /// directly.
        /// </summary>
        internal bool m_isFloat;

        public BaseBuffer() { }
        protected internal BaseBuffer(IntPtr unmanagedPointer, bool autoDelete) { }
        protected override void DeleteUnmanagedObject() { }
        public int Capacity { set { } }
        public int Count { set { } }
        public int Stride { set { } }
        public IntPtr Buffer { set { } }
        public ulong Incarnation { get; }
        public void BumpIncarnation() { }
        public void Unmap() { }
    }
}
