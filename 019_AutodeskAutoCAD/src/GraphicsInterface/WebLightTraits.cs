/*
 * Extends point-light traits with web data: a web file name, a rotation vector, a flux value, a
 * file type, a symmetry and a flag for the 90-to-270-degree horizontal-angle range. The sealed
 * implementation forwards web members to Gi under AcGiWebLightTraits keys. It forwards all
 * inherited members under the keys of the class that declared them, so Position, TargetLocation
 * and the other point members share keys with the plain point-light implementation. Every accessor
 * is a direct Gi call, so no value is cached or checked on the managed side.
 */
using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines web light traits.</summary>

	[Wrapper("AcGiWebLightTraits")]
	public abstract class WebLightTraits : PointLightTraits 
	{
		/// <summary>Returns or sets the web file.</summary>
		public abstract string WebFile
		{ 
			get;
			set;
		}

		/// <summary>Returns or sets the web rotation.</summary>
		public abstract Vector3d WebRotation
		{
			get;
			set;
		}

		/// <summary>Returns or sets the web flux.</summary>
		public abstract double WebFlux
		{
			get;
			set;
		}

		/// <summary>Returns or sets the web file type.</summary>
		public abstract WebFileType WebFileType
		{
			get;
			set;
		}

		/// <summary>Returns or sets the web symmetry.</summary>
		public abstract WebSymmetry WebSymmetry
		{
			get;
			set;
		}

		/// <summary>Returns or sets whether the web horizontal angle is 90-270 degrees.</summary>
		public abstract bool WebHorzAng90to270
		{
			get;
			set;
		}

		/// <summary>
		/// Passes the native pointer and ownership flag through PointLightTraits, so a web light
		/// can be used anywhere a point, standard or plain light traits object is expected.
		/// </summary>
		protected internal WebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
	/// <summary>Used internally. Not for public consumption.</summary>
    internal sealed class ImpWebLightTraits : WebLightTraits 
    {
        public ImpWebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override string WebFile
        {
            // WebFile is a string passed as given. This code neither checks that the file exists
            // nor treats null or an empty name specially.
            get { return Gi.Get<string>(this, "AcGiWebLightTraits.WebFile"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebFile", value); }
        }

        public override Vector3d WebRotation
        {
            // The rotation is a Vector3d handed over as is, with no normalization or unit
            // conversion here.
            get { return Gi.Get<Vector3d>(this, "AcGiWebLightTraits.WebRotation"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebRotation", value); }
        }

        public override double WebFlux
        {
            get { return Gi.Get<double>(this, "AcGiWebLightTraits.WebFlux"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebFlux", value); }
        }

        /// <summary>
        /// WebFileType, WebSymmetry and WebHorzAng90to270 each have their own key, so setting one
        /// does not adjust the others in this code.
        /// </summary>
        public override WebFileType WebFileType
        {
            get { return Gi.Get<WebFileType>(this, "AcGiWebLightTraits.WebFileType"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebFileType", value); }
        }

        public override WebSymmetry WebSymmetry
        {
            get { return Gi.Get<WebSymmetry>(this, "AcGiWebLightTraits.WebSymmetry"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebSymmetry", value); }
        }

        public override bool WebHorzAng90to270
        {
            get { return Gi.Get<bool>(this, "AcGiWebLightTraits.WebHorzAng90to270"); }
            set { Gi.Set(this, "AcGiWebLightTraits.WebHorzAng90to270", value); }
        }

        /// <summary>
        /// Inherited point members use AcGiPointLightTraits keys rather than web keys, matching the
        /// keys used by the point-light implementation.
        /// </summary>
        public override Point3d Position
        {
            get { return Gi.Get<Point3d>(this, "AcGiPointLightTraits.Position"); }
            set { Gi.Set(this, "AcGiPointLightTraits.Position", value); }
        }

        public override LightAttenuation Attenuation
        {
            get { return Gi.Get<LightAttenuation>(this, "AcGiPointLightTraits.Attenuation"); }
            set { Gi.Set(this, "AcGiPointLightTraits.Attenuation", value); }
        }

        public override double PhysicalIntensity
        {
            get { return Gi.Get<double>(this, "AcGiPointLightTraits.PhysicalIntensity"); }
            set { Gi.Set(this, "AcGiPointLightTraits.PhysicalIntensity", value); }
        }

        /// <summary>
        /// LampColor comes back as a ColorRGB with double channels, separate from LightColor below.
        /// </summary>
        public override ColorRGB LampColor
        {
            get { return Gi.Get<ColorRGB>(this, "AcGiPointLightTraits.LampColor"); }
            set { Gi.Set(this, "AcGiPointLightTraits.LampColor", value); }
        }

        public override Point3d TargetLocation
        {
            get { return Gi.Get<Point3d>(this, "AcGiPointLightTraits.TargetLocation"); }
            set { Gi.Set(this, "AcGiPointLightTraits.TargetLocation", value); }
        }

        public override bool HasTarget
        {
            get { return Gi.Get<bool>(this, "AcGiPointLightTraits.HasTarget"); }
            set { Gi.Set(this, "AcGiPointLightTraits.HasTarget", value); }
        }

        /// <summary>
        /// Standard-light members and On likewise keep the keys of StandardLightTraits and
        /// LightTraits.
        /// </summary>
        public override double Intensity
        {
            get { return Gi.Get<double>(this, "AcGiStandardLightTraits.Intensity"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.Intensity", value); }
        }

        public override Color LightColor
        {
            get { return Gi.Get<Color>(this, "AcGiStandardLightTraits.LightColor"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.LightColor", value); }
        }

        public override ShadowParameters Shadow
        {
            get { return Gi.Get<ShadowParameters>(this, "AcGiStandardLightTraits.Shadow"); }
            set { Gi.Set(this, "AcGiStandardLightTraits.Shadow", value); }
        }

        public override bool On
        {
            get { return Gi.Get<bool>(this, "AcGiLightTraits.On"); }
            set { Gi.Set(this, "AcGiLightTraits.On", value); }
        }
    };
}
