using System;
using System.Windows;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines the view port traits.</summary>
	/// 
    [Wrapper("AcGiViewportTraits")]
    public abstract class ViewportTraits : DrawableTraits
    {
		/// <summary>Returns or sets the background.</summary>
        public abstract ObjectId Background
        {
            // Background, RenderEnvironment and RenderSettings are stored as ObjectIds of database
            // objects, not as the objects themselves.
            get;
			set;
        }

		/// <summary>Determines whether the default lighting is on.</summary>
        public abstract bool DefaultLightingOn
        {
            get;
			set;
        }

		/// <summary>Returns or sets the default lighting type.</summary>
		public abstract DefaultLightingType DefaultLightingType
        {
            get;
            set;
        }

		/// <summary>Returns or sets the ambient light color.</summary>
        public abstract Color AmbientLightColor
        {
            // Uses the System.Drawing style Color, the same type as LightColor on standard lights.
            get;
            set;
        }

		/// <summary>Returns or sets the brightness.</summary>
        public abstract double Brightness
        {
            // Brightness and Contrast are plain doubles with no range enforced at this level.
            get;
            set;
        }

		/// <summary>Returns or sets the contrast.</summary>
        public abstract double Contrast
        {
            get;
            set;
        }

		/// <summary>Returns or sets the render environment.</summary>
        public abstract ObjectId RenderEnvironment
        {
            get;
            set;
        }

		/// <summary>Returns or sets the render settings.</summary>
        public abstract ObjectId RenderSettings
        {
            get;
            set;
        }

		/// <summary>Returns or sets the tone operator parameters.</summary>
        public abstract ToneOperatorParameters ToneOperatorParameters
        {
            get;
            set;
        }

        protected internal ViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
    };

	/// <summary>Used internally. Not for public consumption.</summary>
    // This avoids casting by making the same functional class,
    // and calling into the base class by making the abstract classes
    // visible. 
    //
    internal sealed class ImpViewportTraits : ViewportTraits 
    {
        /// <summary>
        /// Besides wrapping the pointer, this is the one place in the viewport hierarchy where
        /// layer flags are rejected.
        /// </summary>
        public ImpViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
        /// <summary>
        /// Sealed so no further subclass can accept layer flags for a viewport.
        /// </summary>
        protected sealed override void SetLayerFlags(LayerFlags flags) 
		{
			throw new NotSupportedException();
		}
    };
}
