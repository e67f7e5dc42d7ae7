using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface {
    /// <summary>
    /// Abstract wrapper over the native image background traits; the sealed
    /// ImpImageBackgroundTraits subclass exists only so the wrapper can be instantiated from an
    /// existing native pointer.
    /// </summary>
    [Wrapper("AcGiImageBackgroundTraits")]
    public abstract class ImageBackgroundTraits : NonEntityTraits {
        public abstract string ImageFilename { get; set; }
        /// <summary>
        /// U1 marshalling makes these booleans one byte wide at the native boundary instead of the
        /// default four-byte form.
        /// </summary>
        public abstract bool FitToScreen { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool MaintainAspectRatio { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract bool UseTiling { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        public abstract double XOffset { get; set; }
        public abstract double YOffset { get; set; }
        public abstract double XScale { get; set; }
        public abstract double YScale { get; set; }

        /// <summary>
        /// Narrows the base pointer to the native image background type; valid only while the
        /// wrapped object is alive.
        /// </summary>
        internal unsafe AcGiImageBackgroundTraits* GetImpObj() {
            return (AcGiImageBackgroundTraits*)base.GetImpObj();
        }

        /// <summary>
        /// When autoDelete is true, the wrapper's lifetime decides when the native object is
        /// released.
        /// </summary>
        protected internal ImageBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    internal sealed class ImpImageBackgroundTraits : ImageBackgroundTraits {
        public ImpImageBackgroundTraits(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }
}
