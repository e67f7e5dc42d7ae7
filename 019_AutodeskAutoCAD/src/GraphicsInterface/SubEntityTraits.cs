/*
 * Declares the traits a drawable draws its next primitives with, as a managed wrapper over the
 * native sub-entity traits. Each trait is an abstract read-write property that a concrete subclass
 * must supply; this base only keeps the native pointer through RXObject. DrawableTraits derives
 * from it, and the two enums give the values of the ShadowFlags and SelectionFlags traits.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// The properties a drawable draws its next primitives with: colour, layer, linetype, fill,
    /// material and selection behaviour.
    /// </summary>
    [Wrapper("AcGiSubEntityTraits")]
    public abstract class SubEntityTraits : RXObject
    {
        /// <summary>
        /// The U1 marshalling keeps autoDelete a one-byte bool where this signature meets native
        /// code.
        /// </summary>
        protected internal SubEntityTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiSubEntityTraits* GetImpObj()
        {
            return (AcGiSubEntityTraits*)base.GetImpObj();
        }

        /// <summary>
        /// Color takes a short colour index while TrueColor takes an EntityColor. They are separate
        /// abstract traits, so each subclass decides how the two relate.
        /// </summary>
        public abstract short Color { get; set; }
        public abstract EntityColor TrueColor { get; set; }
        public abstract Transparency Transparency { get; set; }
        public abstract ObjectId Layer { get; set; }
        public abstract ObjectId LineType { get; set; }
        public abstract FillType FillType { get; set; }
        public abstract LineWeight LineWeight { get; set; }
        public abstract double LineTypeScale { get; set; }
        public abstract double Thickness { get; set; }
        public abstract PlotStyleDescriptor PlotStyleDescriptor { get; set; }
        public abstract ObjectId Material { get; set; }
        public abstract Mapper Mapper { get; set; }
        public abstract bool Sectionable { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract ObjectId VisualStyle { get; set; }
        /// <summary>
        /// DrawFlags is a plain int rather than an enum, so nothing here checks which bits are set.
        /// </summary>
        public abstract int DrawFlags { get; set; }
        public abstract ShadowFlags ShadowFlags { get; set; }
        public abstract bool SelectionOnlyGeometry { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract Fill Fill { get; set; }
        public abstract Linetype LinePattern { get; set; }
        public abstract SelectionFlags SelectionFlags { get; set; }

        /// <summary>Sets the marker that the following primitives report when they are selected.</summary>
        public abstract void SetSelectionMarker(IntPtr markerId);
    }

    /// <summary>Whether geometry casts and receives shadows.</summary>
    [Wrapper("AcGiSubEntityTraits::ShadowFlags")]
    public enum ShadowFlags : int
    {
        /// <summary>
        /// ShadowsIgnore (3) equals ShadowsDoesNotCast | ShadowsDoesNotReceive (1 | 2), although
        /// this enum is not marked Flags.
        /// </summary>
        ShadowsCastAndReceive = 0,
        ShadowsDoesNotCast = 1,
        ShadowsDoesNotReceive = 2,
        ShadowsIgnore = 3,
    }

    [Wrapper("AcGiSubEntityTraits::SelectionFlags")]
    [Flags]
    public enum SelectionFlags : int
    {
        /// <summary>
        /// Marked Flags, so values combine bitwise; Normal (0) means no flag is set.
        /// </summary>
        Normal = 0,
        SelectionIgnore = 1,
    }
}
