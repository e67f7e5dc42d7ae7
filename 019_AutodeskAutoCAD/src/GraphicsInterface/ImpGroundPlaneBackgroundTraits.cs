/*
 * Concrete ground-plane background traits: each of the six color properties reads through
 * Gi.Get<EntityColor> and writes through Gi.Set, passing this object and a key made of
 * AcGiGroundPlaneBackgroundTraits, a dot and the property name.
 */
using System.Runtime.InteropServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	internal sealed class ImpGroundPlaneBackgroundTraits : GroundPlaneBackgroundTraits
	{
		/// <summary>
		/// Hands the native pointer and autoDelete flag to the base unchanged, unlike
		/// ImpHostApplicationServices, which always passes false.
		/// </summary>
		public ImpGroundPlaneBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorSkyZenith
		{
			// All six properties share one shape, so each new abstract trait in the base needs a
			// matching override here with its own key used by both accessors.
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorSkyZenith"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorSkyZenith", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorSkyHorizon
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorSkyHorizon"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorSkyHorizon", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorUndergroundHorizon
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorUndergroundHorizon"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorUndergroundHorizon", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorUndergroundAzimuth
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorUndergroundAzimuth"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorUndergroundAzimuth", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorGroundPlaneNear
		{
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorGroundPlaneNear"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorGroundPlaneNear", value); }
		}

		public override Autodesk.AutoCAD.Colors.EntityColor ColorGroundPlaneFar
		{
			// The property name appears verbatim after the dot in each key, so renaming a property
			// keeps its old key unless the string literal is edited too.
			get { return Gi.Get<Autodesk.AutoCAD.Colors.EntityColor>(this, "AcGiGroundPlaneBackgroundTraits.ColorGroundPlaneFar"); }
			set { Gi.Set(this, "AcGiGroundPlaneBackgroundTraits.ColorGroundPlaneFar", value); }
		}
	}
}
