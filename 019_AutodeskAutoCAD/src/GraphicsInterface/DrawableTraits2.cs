/*
 * Wraps native drawable traits for managed code. DrawableTraits2 adds a Variant-typed
 * highlight-property pair on top of the older object-typed pair, and the sealed ImpDrawableTraits2
 * implements every abstract member by passing this instance and a string key to Gi. Keys are the
 * native declaring class plus the member name; for highlight properties the enum value's name is
 * appended, so that key is built at run time. SetLayerFlags is the one member that does not
 * forward: it always throws.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGiDrawableTraits2.
	/// </summary>
	[Wrapper("AcGiDrawableTraits2")]
	public abstract partial class DrawableTraits2 : DrawableTraits
	{
	/// <summary>
	/// Reinterprets the inherited native pointer as AcGiDrawableTraits2 without checking its type.
	/// </summary>
	internal unsafe AcGiDrawableTraits2* GetImpObj()
	{
	return (AcGiDrawableTraits2*)base.GetImpObj();
}

		/// <summary>
		/// AcGiDrawableTraits2::HighlightProperty wrapper
		/// </summary>
		[Autodesk.AutoCAD.Runtime.Wrapper("AcGiDrawableTraits2::HighlightProperty")]
		[Flags]
		public enum HighlightProperty : int
		{
			VertexRolloverHighlightSize = 0,
		}

		// Mark: Properties

		// Mark: Methods

		/// <summary>
		/// Method for HighlightProperty with Variant support
		/// </summary>
		public abstract void SetHighlightProperty(HighlightProperty propertyType, Variant value);

		/// <summary>
		/// Method for HighlightProperty with Variant support
		/// </summary>
		public abstract Variant GetHighlightProperty(HighlightProperty propertyType);

		// Mark: Constructor

		/// <summary>
		/// Constructs a new DrawableTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		private protected DrawableTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// Sealed, so the forwarding members below, including the throwing SetLayerFlags, cannot be
	/// overridden further.
	/// </summary>
	internal sealed class ImpDrawableTraits2 : DrawableTraits2
	{
		public ImpDrawableTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Any call throws NotSupportedException, and the sealed override keeps subclasses from
		/// replacing it; layer flags cannot be set through this wrapper.
		/// </summary>
		protected sealed override void SetLayerFlags(DrawableTraits.LayerFlags flags)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The key comes from string concatenation, which calls the enum's ToString:
		/// VertexRolloverHighlightSize gives
		/// "AcGiDrawableTraits2.HighlightProperty.VertexRolloverHighlightSize", while an undefined
		/// value such as 5 gives the digits, "AcGiDrawableTraits2.HighlightProperty.5". The getter
		/// below builds its key the same way, so set and get meet only for the same enum value.
		/// </summary>
		public override void SetHighlightProperty(DrawableTraits2.HighlightProperty propertyType, Variant @value)
		{
			Gi.Set(this, "AcGiDrawableTraits2.HighlightProperty." + propertyType, @value);
		}

		/// <summary>
		/// Same key scheme as the setter; the result type is fixed to Variant by the generic
		/// argument.
		/// </summary>
		public override Variant GetHighlightProperty(DrawableTraits2.HighlightProperty propertyType)
		{
			return Gi.Get<Variant>(this, "AcGiDrawableTraits2.HighlightProperty." + propertyType);
		}

		/// <summary>
		/// All entity-based setup is left to Gi.SetupForEntity; nothing in this class inspects the
		/// entity or checks it for null.
		/// </summary>
		public override void SetupForEntity(Entity entity)
		{
			Gi.SetupForEntity(this, entity);
		}

		/// <summary>
		/// Fetches the list kept under the Lights key and appends the id; no duplicate or null-id
		/// check is made here, so adding the same light twice calls Add twice.
		/// </summary>
		public override void AddLight(ObjectId lightId)
		{
			Gi.List<ObjectId>(this, "AcGiDrawableTraits.Lights").Add(lightId);
		}

		/// <summary>
		/// This object-typed overload uses the AcGiDrawableTraits prefix, not AcGiDrawableTraits2,
		/// so it and the Variant overload above build different keys even for the same property
		/// name.
		/// </summary>
		public override void SetHighlightProperty(DrawableTraits.HighlightProperty propertyType, object @value)
		{
			Gi.Set(this, "AcGiDrawableTraits.HighlightProperty." + propertyType, @value);
		}

		public override object GetHighlightProperty(DrawableTraits.HighlightProperty propertyType)
		{
			return Gi.Get<object>(this, "AcGiDrawableTraits.HighlightProperty." + propertyType);
		}

		/// <summary>
		/// The marker is filed under the sub-entity prefix and handed to Gi as the raw IntPtr.
		/// </summary>
		public override void SetSelectionMarker(IntPtr markerId)
		{
			Gi.Set(this, "AcGiSubEntityTraits.SelectionMarker", markerId);
		}

		/// <summary>
		/// Color, a short index, and TrueColor are kept under separate keys; setting one does not
		/// go through the other in this class.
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
		/// DrawFlags is a plain int here; no bits are checked or masked before Gi.Set.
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
	}
}
