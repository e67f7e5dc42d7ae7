/*
 * Wraps native image texture objects for managed code, with each wrapper class reaching its native
 * object by casting the pointer kept by its base class. ImageFileTexture adds cloning, which
 * copies native state into a fresh wrapper, and null-aware equality operators.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	[Wrapper("AcGiImageTexture")]
	public class ImageTexture : MaterialTexture
	{
        #region Constructors

        /// <summary>
        /// The cast assumes the base pointer refers to an AcGiImageTexture.
        /// </summary>
        internal unsafe AcGiImageTexture* GetImpObj()
        {
            return (AcGiImageTexture*)base.GetImpObj();
        }

        protected internal ImageTexture(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        #endregion
		
	}

	[Wrapper("AcGiImageFileTexture")]
    public sealed partial class ImageFileTexture : ImageTexture, ICloneable
    {
        #region Constructors

        internal new unsafe AcGiImageFileTexture* GetImpObj()
        {
            return (AcGiImageFileTexture*)base.GetImpObj();
        }

        protected internal ImageFileTexture(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        #endregion

        #region ICloneable Members

        public unsafe object Clone()
        {
            ImageFileTexture imageFileTexture = new ImageFileTexture();
            AcGiImageFileTexture* imp = GetImpObj();
            // Copies this texture's native state into the new wrapper's native object.
            NativeMethods.AssignImageFileTexture(imageFileTexture.GetImpObj(), imp);
            // Keeps this wrapper reachable until the native copy has used its pointer.
            GC.KeepAlive(this);
            return imageFileTexture;
        }

        #endregion

        #region Object Members

        public static bool operator ==(ImageFileTexture a, ImageFileTexture b)
        {
            // Casting to object avoids re-entering this operator, so two nulls compare equal and a
            // single null compares unequal.
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(ImageFileTexture a, ImageFileTexture b)
        {
            return !(a == b);
        }

        public override sealed int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
