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
	/// The Managed wrapper class for the ObjectARX class AcGiViewportTraits2.
	/// </summary>
	[Wrapper("AcGiViewportTraits2")]
	public abstract partial class ViewportTraits2 : ViewportTraits
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiViewportTraits2 pointer.
	/// </summary>
	internal unsafe AcGiViewportTraits2* GetImpObj()
	{
	return (AcGiViewportTraits2*)base.GetImpObj();
}

		// Mark: Properties

		/// <summary>
		/// Gets or sets the ToneOperatorParameters (when not supported by specialized getter/setter pairs).
		/// </summary>
		public abstract ToneOperatorParameters ToneOperatorParameters { get; set; }

		// Mark: Constructor

		/// <summary>
		/// Constructs a new ViewportTraits2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected ViewportTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

	}

	/// <summary>
	/// This concrete wrapper is used for native viewport traits pointers of otherwise unknown
	/// subtype.
	/// </summary>
	internal sealed class ImpViewportTraits2 : ViewportTraits2
	{
		public ImpViewportTraits2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Like ImpDrawableTraits2, this always rejects layer flags with NotSupportedException.
		/// </summary>
		protected sealed override void SetLayerFlags(DrawableTraits.LayerFlags flags)
		{
			throw new NotSupportedException();
		}
	}
}
