using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines web light traits.</summary>

	[Wrapper("AcGiWebLightTraits")]
	public abstract class WebLightTraits : PointLightTraits 
	{
		/// <summary>Returns or sets the web file.</summary>
		public abstract string WebFile
		{ 
			// Stored as a plain string; no path check is made here.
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
			// A single flag that names the 90 to 270 degree horizontal range.
			get;
			set;
		}

		protected internal WebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
	/// <summary>Used internally. Not for public consumption.</summary>
    internal sealed class ImpWebLightTraits : WebLightTraits 
    {
        /// <summary>
        /// The concrete wrapper for a native web-light object.
        /// </summary>
        public ImpWebLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
    };
}
