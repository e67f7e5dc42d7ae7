using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>
    /// Abstract wrapper over image-based lighting, with an optional secondary background object.
    /// </summary>
    [Wrapper("AcGiIBLBackgroundTraits")]
    public abstract class IBLBackgroundTraits : NonEntityTraits
    {
        public abstract bool Enable { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public abstract string IBLImageName { get; set; }

        public abstract double Rotation { get; set; }

        public abstract bool DisplayImage { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// Holds a database object id rather than an object, which is why DatabaseServices is
        /// imported.
        /// </summary>
        public abstract ObjectId SecondaryBackground { get; set; }

        /// <summary>
        /// The cast assumes the native object is an image-based lighting background.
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
    }
}
