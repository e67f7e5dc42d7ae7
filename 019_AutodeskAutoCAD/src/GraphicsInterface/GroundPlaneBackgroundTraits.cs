/*
 * Abstract contract for ground-plane background traits: six colors, for sky zenith and horizon,
 * underground horizon and azimuth, and the near and far ground plane, left for subclasses to
 * implement.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	[Wrapper("AcGiGroundPlaneBackgroundTraits")]
	public abstract class GroundPlaneBackgroundTraits : NonEntityTraits
	{
		public abstract EntityColor ColorSkyZenith { get; set; }

		public abstract EntityColor ColorSkyHorizon { get; set; }

		public abstract EntityColor ColorUndergroundHorizon { get; set; }

		public abstract EntityColor ColorUndergroundAzimuth { get; set; }

		public abstract EntityColor ColorGroundPlaneNear { get; set; }

		public abstract EntityColor ColorGroundPlaneFar { get; set; }

		internal unsafe AcGiGroundPlaneBackgroundTraits* GetImpObj()
		{
			return (AcGiGroundPlaneBackgroundTraits*)base.GetImpObj();
		}

		/// <summary>
		/// Forwards the native pointer and autoDelete ownership flag unchanged to NonEntityTraits.
		/// </summary>
		protected internal GroundPlaneBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
