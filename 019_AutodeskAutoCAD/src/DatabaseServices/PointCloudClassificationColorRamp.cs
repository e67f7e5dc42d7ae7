/*
 * Wraps a native classification colour ramp and reads and writes its name, its per-class colours
 * and its visibilities through native calls keyed by property strings on the wrapped pointer.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A classification colour scheme: a name, and a colour and a visibility for each class.</summary>
    [Wrapper("AcPointCloudClassificationColorRamp")]
    public sealed class PointCloudClassificationColorRamp : DisposableWrapper
    {
        public PointCloudClassificationColorRamp()
            : base(NativeMethods.ObjectNew("AcPointCloudClassificationColorRamp"), true)
        {
        }

        internal PointCloudClassificationColorRamp(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Read-only here: the number of classes comes from the native ramp.
        /// </summary>
        public unsafe int NumColors => NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.NumColors", 0);

        public unsafe string Name
        {
            get => NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.Name", string.Empty);
            set => NativeMethods.PointCloudRampSet(UnmanagedObject.ToPointer(), "Ramp.Name", value);
        }

        /// <summary>Colours are stored as their whole value, which the drawing file keeps.</summary>
        public unsafe EntityColor Color(int index) => new EntityColor { m_whole = NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.Color[" + index + "]", 0) };

        /// <summary>
        /// Takes the index directly, while Color builds a key such as "Ramp.Color[3]" for index 3;
        /// both use the colour's whole value.
        /// </summary>
        public unsafe void SetColor(int index, EntityColor color) => NativeMethods.PointCloudRampSetColor(UnmanagedObject.ToPointer(), index, color.m_whole);

        /// <summary>
        /// For index 3 the key is "Ramp.Visibility[3]"; SetVisibility writes through the same key.
        /// </summary>
        public unsafe bool Visibility(int index) => NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.Visibility[" + index + "]", true);

        public unsafe void SetVisibility(int index, bool visible) => NativeMethods.PointCloudRampSet(UnmanagedObject.ToPointer(), "Ramp.Visibility[" + index + "]", visible);
    }
}
