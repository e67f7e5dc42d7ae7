/*
 * Gives access to the traits of a viewport: background, default lighting, ambient color,
 * brightness, contrast, render environment and settings, and tone-operator parameters. These are
 * declared abstract and implemented by a sealed class that forwards each member to Gi. Unlike the
 * light traits, the implementation also supports the entity-level drawable members, such as color,
 * layer, line type and material, reading and writing them under AcGiSubEntityTraits keys. Viewport
 * members use AcGiViewportTraits keys. SetupForEntity and AddLight go through a dedicated Gi call
 * and a Gi list instead of a keyed setter. SetLayerFlags is the only member of the implementation
 * refused with NotSupportedException.
 */
using System;
using System.Windows;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using NativeCore;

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
            get;
            set;
        }

		/// <summary>Returns or sets the brightness.</summary>
        public abstract double Brightness
        {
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

        /// <summary>
        /// Passes the native pointer and ownership flag to DrawableTraits unchanged; creation is
        /// limited to derived classes and this assembly.
        /// </summary>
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
        /// The class keeps no fields of its own, so every member below goes straight to Gi with
        /// this object.
        /// </summary>
        public ImpViewportTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
        /// <summary>
        /// Throws for any flags value, so layer flags cannot be routed through viewport traits.
        /// </summary>
        protected sealed override void SetLayerFlags(LayerFlags flags) 
		{
			throw new NotSupportedException();
		}

        /// <summary>
        /// Hands the whole entity to a dedicated Gi call instead of a keyed setter, so any
        /// per-property work happens there rather than in this class.
        /// </summary>
        public override void SetupForEntity(Entity entity)
        {
            Gi.SetupForEntity(this, entity);
        }

        public override void AddLight(ObjectId lightId)
        {
            // Fetches the Lights list for this object from Gi and appends the id. No duplicate
            // check is made here, so adding the same id twice calls Add twice.
            Gi.List<ObjectId>(this, "AcGiDrawableTraits.Lights").Add(lightId);
        }

        public override void SetHighlightProperty(DrawableTraits.HighlightProperty propertyType, object @value)
        {
            // Builds the key from the enum value's text, so a member named X becomes
            // AcGiDrawableTraits.HighlightProperty.X, while a value that is not a defined member
            // formats as its number instead. The value is passed as object, so its type is not
            // checked in this code.
            Gi.Set(this, "AcGiDrawableTraits.HighlightProperty." + propertyType, @value);
        }

        public override object GetHighlightProperty(DrawableTraits.HighlightProperty propertyType)
        {
            // Uses the same key construction as the setter, so both address the same key for a
            // given property. The result comes back as object and the caller must cast it.
            return Gi.Get<object>(this, "AcGiDrawableTraits.HighlightProperty." + propertyType);
        }

        public override void SetSelectionMarker(IntPtr markerId)
        {
            // The marker pointer goes through the sub-entity key, not a viewport key, alongside
            // the other entity-level members below.
            Gi.Set(this, "AcGiSubEntityTraits.SelectionMarker", markerId);
        }

        /// <summary>
        /// Background is an ObjectId, as are RenderEnvironment and RenderSettings below. Each is
        /// passed as an id, and no object is opened here.
        /// </summary>
        public override ObjectId Background
        {
            get { return Gi.Get<ObjectId>(this, "AcGiViewportTraits.Background"); }
            set { Gi.Set(this, "AcGiViewportTraits.Background", value); }
        }

        public override bool DefaultLightingOn
        {
            get { return Gi.Get<bool>(this, "AcGiViewportTraits.DefaultLightingOn"); }
            set { Gi.Set(this, "AcGiViewportTraits.DefaultLightingOn", value); }
        }

        /// <summary>
        /// DefaultLightingType and DefaultLightingOn use separate keys, so changing the type does
        /// not switch lighting on or off in this code.
        /// </summary>
        public override DefaultLightingType DefaultLightingType
        {
            get { return Gi.Get<DefaultLightingType>(this, "AcGiViewportTraits.DefaultLightingType"); }
            set { Gi.Set(this, "AcGiViewportTraits.DefaultLightingType", value); }
        }

        public override Color AmbientLightColor
        {
            get { return Gi.Get<Color>(this, "AcGiViewportTraits.AmbientLightColor"); }
            set { Gi.Set(this, "AcGiViewportTraits.AmbientLightColor", value); }
        }

        public override double Brightness
        {
            get { return Gi.Get<double>(this, "AcGiViewportTraits.Brightness"); }
            set { Gi.Set(this, "AcGiViewportTraits.Brightness", value); }
        }

        public override double Contrast
        {
            get { return Gi.Get<double>(this, "AcGiViewportTraits.Contrast"); }
            set { Gi.Set(this, "AcGiViewportTraits.Contrast", value); }
        }

        public override ObjectId RenderEnvironment
        {
            get { return Gi.Get<ObjectId>(this, "AcGiViewportTraits.RenderEnvironment"); }
            set { Gi.Set(this, "AcGiViewportTraits.RenderEnvironment", value); }
        }

        public override ObjectId RenderSettings
        {
            get { return Gi.Get<ObjectId>(this, "AcGiViewportTraits.RenderSettings"); }
            set { Gi.Set(this, "AcGiViewportTraits.RenderSettings", value); }
        }

        public override ToneOperatorParameters ToneOperatorParameters
        {
            get { return Gi.Get<ToneOperatorParameters>(this, "AcGiViewportTraits.ToneOperatorParameters"); }
            set { Gi.Set(this, "AcGiViewportTraits.ToneOperatorParameters", value); }
        }

        /// <summary>
        /// From here on, every member maps to an AcGiSubEntityTraits key. Color is the short color
        /// index, while TrueColor below carries an EntityColor under its own key, and nothing here
        /// keeps the two in step.
        /// </summary>
        public override short Color
        {
            get { return Gi.Get<short>(this, "AcGiSubEntityTraits.Color"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Color", value); }
        }

        public override EntityColor TrueColor
        {
            get { return Gi.Get<EntityColor>(this, "AcGiSubEntityTraits.TrueColor"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.TrueColor", value); }
        }

        public override Transparency Transparency
        {
            get { return Gi.Get<Transparency>(this, "AcGiSubEntityTraits.Transparency"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Transparency", value); }
        }

        public override ObjectId Layer
        {
            get { return Gi.Get<ObjectId>(this, "AcGiSubEntityTraits.Layer"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Layer", value); }
        }

        public override ObjectId LineType
        {
            get { return Gi.Get<ObjectId>(this, "AcGiSubEntityTraits.LineType"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.LineType", value); }
        }

        public override FillType FillType
        {
            get { return Gi.Get<FillType>(this, "AcGiSubEntityTraits.FillType"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.FillType", value); }
        }

        public override Autodesk.AutoCAD.DatabaseServices.LineWeight LineWeight
        {
            get { return Gi.Get<Autodesk.AutoCAD.DatabaseServices.LineWeight>(this, "AcGiSubEntityTraits.LineWeight"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.LineWeight", value); }
        }

        public override double LineTypeScale
        {
            get { return Gi.Get<double>(this, "AcGiSubEntityTraits.LineTypeScale"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.LineTypeScale", value); }
        }

        public override double Thickness
        {
            get { return Gi.Get<double>(this, "AcGiSubEntityTraits.Thickness"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Thickness", value); }
        }

        public override PlotStyleDescriptor PlotStyleDescriptor
        {
            get { return Gi.Get<PlotStyleDescriptor>(this, "AcGiSubEntityTraits.PlotStyleDescriptor"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.PlotStyleDescriptor", value); }
        }

        public override ObjectId Material
        {
            get { return Gi.Get<ObjectId>(this, "AcGiSubEntityTraits.Material"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Material", value); }
        }

        public override Mapper Mapper
        {
            get { return Gi.Get<Mapper>(this, "AcGiSubEntityTraits.Mapper"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Mapper", value); }
        }

        public override bool Sectionable
        {
            get { return Gi.Get<bool>(this, "AcGiSubEntityTraits.Sectionable"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Sectionable", value); }
        }

        public override ObjectId VisualStyle
        {
            get { return Gi.Get<ObjectId>(this, "AcGiSubEntityTraits.VisualStyle"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.VisualStyle", value); }
        }

        /// <summary>
        /// DrawFlags is a plain int, so any bit combination passes through unchecked.
        /// </summary>
        public override int DrawFlags
        {
            get { return Gi.Get<int>(this, "AcGiSubEntityTraits.DrawFlags"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.DrawFlags", value); }
        }

        public override ShadowFlags ShadowFlags
        {
            get { return Gi.Get<ShadowFlags>(this, "AcGiSubEntityTraits.ShadowFlags"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.ShadowFlags", value); }
        }

        public override bool SelectionOnlyGeometry
        {
            get { return Gi.Get<bool>(this, "AcGiSubEntityTraits.SelectionOnlyGeometry"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.SelectionOnlyGeometry", value); }
        }

        public override Fill Fill
        {
            get { return Gi.Get<Fill>(this, "AcGiSubEntityTraits.Fill"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.Fill", value); }
        }

        /// <summary>
        /// LinePattern takes a Linetype value, distinct from the LineType ObjectId above; the two
        /// go to different keys.
        /// </summary>
        public override Linetype LinePattern
        {
            get { return Gi.Get<Linetype>(this, "AcGiSubEntityTraits.LinePattern"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.LinePattern", value); }
        }

        public override SelectionFlags SelectionFlags
        {
            get { return Gi.Get<SelectionFlags>(this, "AcGiSubEntityTraits.SelectionFlags"); }
            set { Gi.Set(this, "AcGiSubEntityTraits.SelectionFlags", value); }
        }
    };
}
