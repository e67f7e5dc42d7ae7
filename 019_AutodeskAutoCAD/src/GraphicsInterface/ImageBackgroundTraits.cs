/*
 * Wraps the native image-background traits: a file name, three flags for fit-to-screen, aspect
 * ratio and tiling, and X/Y offsets and scales. The abstract public class declares the contract
 * and the typed pointer accessor. The internal sealed subclass implements every property by
 * calling Gi.Get or Gi.Set with this object and a key of the form native class name, dot, property
 * name. The subclass holds no fields, so setting a value and reading it back both go through Gi.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiImageBackgroundTraits")]
    public abstract class ImageBackgroundTraits : NonEntityTraits {
        public abstract string ImageFilename { get; set; }
        /// <summary>
        /// Each bool in this group is marshalled as a single byte on both get and set, as in the
        /// other traits wrappers.
        /// </summary>
        public abstract bool FitToScreen { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool MaintainAspectRatio { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool UseTiling { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract double XOffset { get; set; }
        public abstract double YOffset { get; set; }
        public abstract double XScale { get; set; }
        public abstract double YScale { get; set; }

        /// <summary>
        /// Reinterprets the base pointer as the native image-background type without checking it.
        /// </summary>
        internal unsafe AcGiImageBackgroundTraits* GetImpObj() {
            return (AcGiImageBackgroundTraits*)base.GetImpObj();
        }

        /// <summary>
        /// Passes the native pointer and autoDelete flag straight to the base constructor;
        /// protected internal limits direct use to derived classes and this assembly.
        /// </summary>
        protected internal ImageBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    /// <summary>
    /// The key strings are plain literals, so the compiler does not catch a typo in one, and each
    /// getter must use the same key as its setter.
    /// </summary>
    internal sealed class ImpImageBackgroundTraits : ImageBackgroundTraits {
        public ImpImageBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        public override string ImageFilename
        {
            get { return Gi.Get<string>(this, "AcGiImageBackgroundTraits.ImageFilename"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.ImageFilename", value); }
        }

        public override bool FitToScreen
        {
            get { return Gi.Get<bool>(this, "AcGiImageBackgroundTraits.FitToScreen"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.FitToScreen", value); }
        }

        public override bool MaintainAspectRatio
        {
            get { return Gi.Get<bool>(this, "AcGiImageBackgroundTraits.MaintainAspectRatio"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.MaintainAspectRatio", value); }
        }

        public override bool UseTiling
        {
            get { return Gi.Get<bool>(this, "AcGiImageBackgroundTraits.UseTiling"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.UseTiling", value); }
        }

        public override double XOffset
        {
            get { return Gi.Get<double>(this, "AcGiImageBackgroundTraits.XOffset"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.XOffset", value); }
        }

        public override double YOffset
        {
            get { return Gi.Get<double>(this, "AcGiImageBackgroundTraits.YOffset"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.YOffset", value); }
        }

        public override double XScale
        {
            get { return Gi.Get<double>(this, "AcGiImageBackgroundTraits.XScale"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.XScale", value); }
        }

        public override double YScale
        {
            get { return Gi.Get<double>(this, "AcGiImageBackgroundTraits.YScale"); }
            set { Gi.Set(this, "AcGiImageBackgroundTraits.YScale", value); }
        }
    }
}
