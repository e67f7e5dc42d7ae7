/*
 * Concrete gradient background traits that implement every property by calling Gi.Get or Gi.Set
 * with this object and a key made of the native class name, a dot and the property name.
 */
using System.Runtime.InteropServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	internal sealed class ImpGradientBackgroundTraits : GradientBackgroundTraits
	{
		/// <summary>
		/// Passes autoDelete through unchanged, so ownership of the native object is whatever the
		/// creator requests.
		/// </summary>
		public ImpGradientBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorTop
		{
			// Getter and setter of each property use the same key string, so changing a key means
			// changing it in both accessors.
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGradientBackgroundTraits.ColorTop"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.ColorTop", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorMiddle
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGradientBackgroundTraits.ColorMiddle"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.ColorMiddle", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorBottom
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGradientBackgroundTraits.ColorBottom"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.ColorBottom", value); }
		}

		public override double Horizon
		{
			// The three numeric traits use the same calls with double as the type argument in
			// place of EntityColor.
			get { return Gi.Get<double>(this, "AcGiGradientBackgroundTraits.Horizon"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.Horizon", value); }
		}

		public override double Height
		{
			get { return Gi.Get<double>(this, "AcGiGradientBackgroundTraits.Height"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.Height", value); }
		}

		public override double Rotation
		{
			get { return Gi.Get<double>(this, "AcGiGradientBackgroundTraits.Rotation"); }
			set { Gi.Set(this, "AcGiGradientBackgroundTraits.Rotation", value); }
		}
	}
}
