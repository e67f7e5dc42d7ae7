using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// The Managed wrapper class for the ObjectARX class AcGiShadowParameters2.
	/// </summary>
	[Wrapper("AcGiShadowParameters2")]
	public sealed partial class ShadowParameters2 : ShadowParameters
	{
	/// <summary>
	/// The cast relies on the instance wrapping a native AcGiShadowParameters2 pointer.
	/// </summary>
	internal unsafe AcGiShadowParameters2* GetImpObj()
	{
	return (AcGiShadowParameters2*)base.GetImpObj();
}

		// Mark: Hidden Blocks

		#region Managed Only

		internal static new ShadowParameters2 Create(IntPtr unmanagedPointer, bool bAutoDelete)
		{
			// This hides the base Create, so callers that go through ShadowParameters2 get the
			// derived wrapper type.
			return new ShadowParameters2 (unmanagedPointer, bAutoDelete);
		}

		#endregion // Managed Only

		// Mark: Constructor

		/// <summary>
		/// Constructs a new ShadowParameters2 instance. This constructor should not be called by customer applications.
		/// </summary>
		internal protected ShadowParameters2(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		#region Operators

		/// <summary>
		/// Equals wrapper
		/// </summary>
		public sealed override unsafe bool Equals(object obj)
		{
			// Any object that is not a ShadowParameters2 compares unequal, including a plain
			// ShadowParameters.
			ShadowParameters2 d = obj as ShadowParameters2;
			// The cast to ShadowParameters2 selects the overloaded operator below, which treats
			// two nulls as equal.
			if (d == (ShadowParameters2)null) return false;
			// Equality is decided natively by comparing parameter values, not by comparing wrapper
			// identity.
			return AcGi.Interop.wuw(GetImpObj(), d.GetImpObj()) != 0;
		}

		/// <summary>
		/// operator==(ShadowParameters2, ShadowParameters2)
		/// </summary>
		public static bool
		operator == (ShadowParameters2 a, ShadowParameters2 b)
		{
			// Casting to object avoids recursing into this operator. Two nulls are equal, and a
			// null compared with a non-null is unequal.
			if ((object)a == null) return (object)b == null;
			return a.Equals(b);
		}

		/// <summary>
		/// operator!=(ShadowParameters2, ShadowParameters2)
		/// </summary>
		public static bool
		operator != (ShadowParameters2 a, ShadowParameters2 b)
		{
			return !(a == b);
		}

		/// <summary>
		/// GetHashCode wrapper
		/// </summary>
		public sealed override int GetHashCode()
		{
			// Equals compares values natively, so the hash is constant to keep equal parameter
			// sets at different addresses hashing alike.
			return 0;
		}

		#endregion // Operators
	}
}
