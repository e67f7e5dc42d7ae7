/*
 * Wraps the native sky-background traits, which expose a single SkyParameters property. The
 * internal sealed subclass reads and writes it through Gi.Get and Gi.Set under the key
 * AcGiSkyBackgroundTraits.SkyParameters.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiSkyBackgroundTraits")]
    public abstract class SkyBackgroundTraits : NonEntityTraits {
        public abstract SkyParameters SkyParameters { get; set; }

        internal unsafe AcGiSkyBackgroundTraits* GetImpObj() {
            return (AcGiSkyBackgroundTraits*)base.GetImpObj();
        }

        protected internal SkyBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    internal sealed class ImpSkyBackgroundTraits : SkyBackgroundTraits {
        public ImpSkyBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }

        /// <summary>
        /// The whole SkyParameters value goes through Gi in one call per get or set, and the
        /// wrapper keeps no copy of it.
        /// </summary>
        public override SkyParameters SkyParameters
        {
            get { return Gi.Get<SkyParameters>(this, "AcGiSkyBackgroundTraits.SkyParameters"); }
            set { Gi.Set(this, "AcGiSkyBackgroundTraits.SkyParameters", value); }
        }
    }
}
