/*
 * Abstract contract for gradient background traits: three colors plus horizon, height and rotation
 * values that subclasses implement, over a native object this base only wraps.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	[Wrapper("AcGiGradientBackgroundTraits")]
	public abstract class GradientBackgroundTraits : NonEntityTraits
	{
		public abstract EntityColor ColorTop { get; set; }

		public abstract EntityColor ColorMiddle { get; set; }

		public abstract EntityColor ColorBottom { get; set; }

		public abstract double Horizon { get; set; }

		public abstract double Height { get; set; }

		public abstract double Rotation { get; set; }

		/// <summary>
		/// Reinterprets the base pointer as the gradient-traits native type without any check.
		/// </summary>
		internal unsafe AcGiGradientBackgroundTraits* GetImpObj()
		{
			return (AcGiGradientBackgroundTraits*)base.GetImpObj();
		}

		protected internal GradientBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
