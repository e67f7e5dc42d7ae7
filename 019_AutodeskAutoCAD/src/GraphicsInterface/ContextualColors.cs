/*
 * Exposes fourteen integer values and four Color values for grid lines, lights, cameras and web
 * meshes, plus a flag word, over a native AcGiContextualColors2 object. The abstract
 * ContextualColors declares the members. ImpContextualColors implements each getter by passing
 * itself and a property-specific key to Gi.Get, typed as int or Color. SetContextFlags and
 * FlagsSet use the same key, AcGiContextualColors.Flags, so FlagsSet tests the bits that
 * SetContextFlags writes. The implementing class has no fields and keeps nothing between calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Names the descriptor provider by an assembly-qualified string: a generic
    /// TypeDescriptionProvider closed over DatabaseServices.ContextualColors in acdbmgd.
    /// System.ComponentModel resolves that name when a TypeDescriptor is asked about this type.
    /// </summary>
    [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.ContextualColors, acdbmgd]], acdbmgd")]
    [Wrapper("AcGiContextualColors2")]
    public abstract class ContextualColors : RXObject
    {
        public abstract int GridMajorLines { get; }
        public abstract int GridMinorLines { get; }
        public abstract int GridAxisLines { get; }
        public abstract int GridMajorLineTintXYZ { get; }
        public abstract int GridMinorLineTintXYZ { get; }
        public abstract int GridAxisLineTintXYZ { get; }
        public abstract int LightGlyphs { get; }
        public abstract int LightHotspot { get; }
        public abstract int LightFalloff { get; }
        public abstract int LightStartLimit { get; }
        public abstract int LightEndLimit { get; }
        public abstract int CameraGlyphs { get; }
        public abstract int CameraFrustrum { get; }
        public abstract int CameraClipping { get; }

        public abstract void SetContextFlags(int flag, [MarshalAs(UnmanagedType.U1)]bool set);
        /// <summary>
        /// True only when every bit in flag is set; the implementation below shows the mask test.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool FlagsSet(int flag);

        public abstract Color WebMeshColor { get; }
        public abstract Color WebMeshMissingColor { get; }
        public abstract Color LightShapeColor { get; }
        public abstract Color LightDistanceColor { get; }

        /// <summary>
        /// Reinterprets the base class's native pointer as AcGiContextualColors2 without any
        /// runtime check.
        /// </summary>
        internal unsafe AcGiContextualColors2* GetImpObj()
        {
            return (AcGiContextualColors2*)base.GetImpObj();
        }

        protected ContextualColors(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
    }

    internal class ImpContextualColors : ContextualColors
    {
        public ImpContextualColors(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete) : base(unmanagedPointer, autoDelete) { }

        public override void SetContextFlags(int flag, bool set)
        {
            // Writes through Gi.SetFlags under the same key that FlagsSet reads. It passes set
            // unchanged, so that call decides whether the bits are turned on or off.
            Gi.SetFlags(this, "AcGiContextualColors.Flags", flag, set);
        }

        public override bool FlagsSet(int flag)
        {
            // Masks the stored word with flag and compares the result to flag, so all requested
            // bits must be on. With stored 6 (binary 110), flag 2 gives 2 == 2, which is true.
            // Flag 3 gives 2 != 3, which is false. A flag of 0 gives 0 == 0, true for any stored
            // value.
            return (Gi.Get<int>(this, "AcGiContextualColors.Flags") & flag) == flag;
        }

        /// <summary>
        /// The int getters differ only in the key text after AcGiContextualColors. A new value
        /// needs its own key here and a matching abstract member in the base class.
        /// </summary>
        public override int GridMajorLines
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridMajorLines"); }
        }

        public override int GridMinorLines
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridMinorLines"); }
        }

        public override int GridAxisLines
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridAxisLines"); }
        }

        public override int GridMajorLineTintXYZ
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridMajorLineTintXYZ"); }
        }

        public override int GridMinorLineTintXYZ
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridMinorLineTintXYZ"); }
        }

        public override int GridAxisLineTintXYZ
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.GridAxisLineTintXYZ"); }
        }

        public override int LightGlyphs
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.LightGlyphs"); }
        }

        public override int LightHotspot
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.LightHotspot"); }
        }

        public override int LightFalloff
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.LightFalloff"); }
        }

        public override int LightStartLimit
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.LightStartLimit"); }
        }

        public override int LightEndLimit
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.LightEndLimit"); }
        }

        public override int CameraGlyphs
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.CameraGlyphs"); }
        }

        public override int CameraFrustrum
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.CameraFrustrum"); }
        }

        public override int CameraClipping
        {
            get { return Gi.Get<int>(this, "AcGiContextualColors.CameraClipping"); }
        }

        /// <summary>
        /// The Color getters follow the same pattern through Gi.Get&lt;Color&gt;, so the conversion
        /// to Color is whatever that generic call does for the given key.
        /// </summary>
        public override Color WebMeshColor
        {
            get { return Gi.Get<Color>(this, "AcGiContextualColors.WebMeshColor"); }
        }

        public override Color WebMeshMissingColor
        {
            get { return Gi.Get<Color>(this, "AcGiContextualColors.WebMeshMissingColor"); }
        }

        public override Color LightShapeColor
        {
            get { return Gi.Get<Color>(this, "AcGiContextualColors.LightShapeColor"); }
        }

        public override Color LightDistanceColor
        {
            get { return Gi.Get<Color>(this, "AcGiContextualColors.LightDistanceColor"); }
        }
    }
}
