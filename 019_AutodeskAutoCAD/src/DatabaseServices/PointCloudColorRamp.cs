/*
 * Wraps a native colour ramp whose name, colour count and colours are read and written through
 * native calls on the wrapped pointer, keyed by property strings.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A colour scheme of the intensity and elevation ramps: a name and its colours.</summary>
    [Wrapper("AcPointCloudColorRamp")]
    public sealed class PointCloudColorRamp : DisposableWrapper
    {
        /// <summary>
        /// Creates a new native ramp that this wrapper owns (autoDelete true).
        /// </summary>
        public PointCloudColorRamp()
            : base(NativeMethods.ObjectNew("AcPointCloudColorRamp"), true)
        {
        }

        internal PointCloudColorRamp(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Unlike the classification ramp, this ramp lets a caller set the colour count.
        /// </summary>
        public unsafe int NumColors
        {
            get => NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.NumColors", 0);
            set => NativeMethods.PointCloudRampSet(UnmanagedObject.ToPointer(), "Ramp.NumColors", value);
        }

        public unsafe string Name
        {
            get => NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.Name", string.Empty);
            set => NativeMethods.PointCloudRampSet(UnmanagedObject.ToPointer(), "Ramp.Name", value);
        }

        /// <summary>Colours are stored as their whole value, which the drawing file keeps.</summary>
        public unsafe EntityColor Color(int index) => new EntityColor { m_whole = NativeMethods.PointCloudRampGet(UnmanagedObject.ToPointer(), "Ramp.Color[" + index + "]", 0) };

        /// <summary>
        /// Writes by numeric index, while Color reads by a built key such as "Ramp.Color[2]" for
        /// index 2; both carry EntityColor's whole value.
        /// </summary>
        public unsafe void SetColor(int index, EntityColor color) => NativeMethods.PointCloudRampSetColor(UnmanagedObject.ToPointer(), index, color.m_whole);
    }
}
