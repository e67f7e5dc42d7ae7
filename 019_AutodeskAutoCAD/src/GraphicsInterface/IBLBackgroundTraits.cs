/*
 * Exposes the native image-based-lighting background traits to managed code as five read-write
 * properties: an enable flag, an image name, a rotation, a display-image flag and a secondary
 * background id. The public abstract class fixes the property set and provides the typed
 * native-pointer accessor. The internal sealed subclass implements each accessor by forwarding to
 * Gi.Get or Gi.Set with a key built from the native class name and the property name. No value is
 * kept in a managed field, so every read goes through Gi again.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiIBLBackgroundTraits")]
    public abstract class IBLBackgroundTraits : NonEntityTraits
    {
        /// <summary>
        /// MarshalAs U1 makes the flag cross the native boundary as a single byte in both
        /// directions.
        /// </summary>
        public abstract bool Enable { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public abstract string IBLImageName { get; set; }

        public abstract double Rotation { get; set; }

        public abstract bool DisplayImage { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public abstract ObjectId SecondaryBackground { get; set; }

        /// <summary>
        /// Narrows the untyped pointer from the base class to the native IBL traits type. The cast
        /// does no check, so the pointer must really refer to that type.
        /// </summary>
        internal unsafe AcGiIBLBackgroundTraits* GetImpObj()
        {
            return (AcGiIBLBackgroundTraits*)base.GetImpObj();
        }

        protected internal IBLBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    internal sealed class ImpIBLBackgroundTraits : IBLBackgroundTraits
    {
        public ImpIBLBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public override bool Enable
        {
            get { return Gi.Get<bool>(this, "AcGiIBLBackgroundTraits.Enable"); }
            set { Gi.Set(this, "AcGiIBLBackgroundTraits.Enable", value); }
        }

        public override string IBLImageName
        {
            get { return Gi.Get<string>(this, "AcGiIBLBackgroundTraits.IBLImageName"); }
            set { Gi.Set(this, "AcGiIBLBackgroundTraits.IBLImageName", value); }
        }

        public override double Rotation
        {
            get { return Gi.Get<double>(this, "AcGiIBLBackgroundTraits.Rotation"); }
            set { Gi.Set(this, "AcGiIBLBackgroundTraits.Rotation", value); }
        }

        public override bool DisplayImage
        {
            get { return Gi.Get<bool>(this, "AcGiIBLBackgroundTraits.DisplayImage"); }
            set { Gi.Set(this, "AcGiIBLBackgroundTraits.DisplayImage", value); }
        }

        public override ObjectId SecondaryBackground
        {
            get { return Gi.Get<ObjectId>(this, "AcGiIBLBackgroundTraits.SecondaryBackground"); }
            set { Gi.Set(this, "AcGiIBLBackgroundTraits.SecondaryBackground", value); }
        }
    }
}
