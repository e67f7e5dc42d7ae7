using System;
using System.Windows;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines light traits</summary>

	[Wrapper("AcGiLightTraits")]
	public abstract class LightTraits : NonEntityTraits
	{
		/// <summary>Determines whether this light is on.</summary>
		public abstract bool On { get; set; }

		/// <summary>
		/// Inherits every entity-only rejection from NonEntityTraits; On is the only member a light
		/// adds at this level.
		/// </summary>
		protected internal LightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	};

	/// <summary>Used internally. Not for public consumption.</summary>
    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible.
    //
    internal sealed class ImpLightTraits : LightTraits 
    {
        /// <summary>
        /// A concrete, sealed subclass, so a native pointer can be wrapped even though LightTraits
        /// is abstract.
        /// </summary>
        public ImpLightTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

        public override bool On
        {
            get { return Gi.Get<bool>(this, "AcGiLightTraits.On"); }
            set { Gi.Set(this, "AcGiLightTraits.On", value); }
        }
    };
}
