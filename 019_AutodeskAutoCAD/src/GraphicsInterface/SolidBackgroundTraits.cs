/*
 * Wraps the native solid-background traits, which have one colour property. The internal sealed
 * subclass implements it by forwarding to Gi.Get and Gi.Set under the key
 * AcGiSolidBackgroundTraits.ColorSolid.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiSolidBackgroundTraits")]
    public abstract class SolidBackgroundTraits : NonEntityTraits {
        public abstract Autodesk.AutoCAD.Colors.EntityColor ColorSolid { get; set; }

        /// <summary>
        /// Casts the base class pointer to the native solid-background type without any check.
        /// </summary>
        internal unsafe AcGiSolidBackgroundTraits* GetImpObj() {
            return (AcGiSolidBackgroundTraits*)base.GetImpObj();
        }

        protected internal SolidBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    internal sealed class ImpSolidBackgroundTraits : SolidBackgroundTraits {
        public ImpSolidBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        /// <summary>
        /// The colour crosses through Gi as an EntityColor on every access, and no managed field
        /// caches it.
        /// </summary>
        public override Autodesk.AutoCAD.Colors.EntityColor ColorSolid
        {
            get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiSolidBackgroundTraits.ColorSolid"); }
            set { Gi.Set(this, "AcGiSolidBackgroundTraits.ColorSolid", value); }
        }
    }
}
