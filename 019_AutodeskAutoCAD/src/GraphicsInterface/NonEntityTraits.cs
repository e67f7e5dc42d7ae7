/*
 * Marks the part of the drawable-traits surface that has no meaning for traits not attached to an
 * entity. Every member overridden here, whether property accessor or method, throws
 * NotSupportedException. Each override is sealed, so the light-traits classes deriving from this
 * one cannot bring these members back. Callers holding such an object can only use members added
 * further down the hierarchy, such as On. Entity colors, layers, line types, materials, selection
 * and highlight settings all fall into this refused set.
 */
using System;
using System.Drawing;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>Defines non-entity traits.</summary>

	[Wrapper("AcGiNonEntityTraits")]
	public class NonEntityTraits : DrawableTraits
	{
		/// <summary>
		/// Protected internal, so although the class is not abstract, it is only created through
		/// derived classes or code in this assembly.
		/// </summary>
		protected internal NonEntityTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

		/// <summary>
		/// Throws on every call rather than ignoring the entity, so a caller learns at once that
		/// entity setup does not apply to these traits.
		/// </summary>
		public sealed override void SetupForEntity(Entity entity)
		{
			throw new NotSupportedException();
		}

		public sealed override void SetSelectionMarker(IntPtr markerId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Both accessors throw, so even a read raises NotSupportedException; the same holds for
		/// every property in this class.
		/// </summary>
		public sealed override short Color
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override EntityColor TrueColor
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override Transparency Transparency
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override ObjectId Layer
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override ObjectId LineType
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override FillType FillType
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override LineWeight LineWeight
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override double LineTypeScale
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override double Thickness
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override PlotStyleDescriptor PlotStyleDescriptor
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override ObjectId Material
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override Mapper Mapper
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override bool Sectionable
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override ObjectId VisualStyle
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override int DrawFlags
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override ShadowFlags ShadowFlags
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override bool SelectionOnlyGeometry
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override Fill Fill
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override void AddLight(ObjectId lightId)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Protected, so it is reached only from within the hierarchy. Sealing it stops any
		/// subclass from supplying layer flags.
		/// </summary>
		protected sealed override void SetLayerFlags(LayerFlags flags)
		{
			throw new NotSupportedException();
		}

		public sealed override Linetype LinePattern
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public sealed override SelectionFlags SelectionFlags
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Highlight settings are refused in both directions, by this setter and by
		/// GetHighlightProperty below.
		/// </summary>
		public sealed override void SetHighlightProperty(HighlightProperty propertyType, object value)
		{
			throw new NotSupportedException();
		}

		public sealed override object GetHighlightProperty(HighlightProperty propertyType)
		{
			throw new NotSupportedException();
		}
	};
}
