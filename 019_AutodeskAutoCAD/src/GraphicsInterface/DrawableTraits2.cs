using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGiDrawableTraits2.
	/// </summary>
	[Wrapper("AcGiDrawableTraits2")]
	public abstract partial class DrawableTraits2 : DrawableTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiDrawableTraits2 pointer.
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
			/// <summary>
			/// With [Flags], the value 0 means no flags set. This member therefore cannot be
			/// combined or tested with bitwise operations.
			/// </summary>
			VertexRolloverHighlightSize = 0,
		}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the LinePattern (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract Linetype LinePattern { get; set; }

		/// <summary>
		/// Gets or sets the SelectionFlags (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract SelectionFlags SelectionFlags { get; set; }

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
	/// This concrete type lets the runtime wrap native pointers whose type is only known to be an
	/// AcGiDrawableTraits2.
	/// </summary>
	internal sealed class ImpDrawableTraits2 : DrawableTraits2
	{
		public ImpDrawableTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Setting layer flags through this wrapper always throws NotSupportedException, whatever
		/// flags are passed.
		/// </summary>
		protected sealed override void SetLayerFlags(DrawableTraits.LayerFlags flags)
		{
			throw new NotSupportedException();
		}
	}
}
