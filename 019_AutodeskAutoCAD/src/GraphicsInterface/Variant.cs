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
	/// The Managed wrapper class for the ObjectARX class AcGiVariant.
	/// </summary>
	[Wrapper("AcGiVariant")]
	public sealed partial class Variant : RXObject
	{
	/// <summary>
	/// The cast is valid only because this wrapper is built over a native AcGiVariant. The base
	/// class holds the pointer untyped.
	/// </summary>
	internal unsafe AcGiVariant* GetImpObj()
	{
	return (AcGiVariant*)base.GetImpObj();
}

		// Mark: Constructor

		/// <summary>
		/// Constructs a new Variant instance. This constructor should not be called by customer applications.
		/// </summary>
		internal
		Variant(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
		{
		}

		// Mark: Properties
		/// <summary>
		/// Gets the type of value that this Variant holds.
		/// </summary>
		public unsafe VariantType Type
		{
			get
			{
				// The native type code is cast straight to VariantType, so the two enumerations
				// must keep the same numeric values.
				return (VariantType)AcGi.Interop.wvs(GetImpObj());
			}
		}

		/// <summary>
		/// Gets or sets the value of this Variant (when not supported by specialized getter/setter pairs).
		/// </summary>
		public unsafe bool Boolean
		{
			get
			{
				return AcGi.Interop.wvq(GetImpObj());
			}
			set
			{
				// Every setter goes through one overloaded native call. The argument type chosen
				// here decides which stored type the variant takes.
				AcGi.Interop.wvr(GetImpObj(), value);
			}
		}

		/// <summary>
		/// Property for Int support
		/// </summary>
		public unsafe int Int
		{
			get
			{
				return AcGi.Interop.wto(GetImpObj());
			}
			set
			{
				// Each integer setter narrower than int widens its value to int before the call.
				// Getters read back through type-specific calls.
				AcGi.Interop.wvr(GetImpObj(), value);
			}
		}

		/// <summary>
		/// Property for Double support
		/// </summary>
		public unsafe double Double
		{
			get
			{
				return AcGi.Interop.wvp(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), value);
			}
		}
		
		/// <summary>
		/// Property for Autodesk.AutoCAD.Colors.Color support
		/// </summary>
		public unsafe Autodesk.AutoCAD.Colors.Color Color
		{
			set
			{
				// Color has only a setter, so a stored color cannot be read back through this
				// wrapper.
				AcGi.Interop.wvr(GetImpObj(), value);
			}
		}
		
		/// <summary>
		/// Method for ElemCount support
		/// </summary>
		public unsafe int ElemCount()
		{
			// ElemCount is a method rather than a property. It reports a count held natively, not
			// the stored value.
			return AcGi.Interop.wvk(GetImpObj());
		}

		/// <summary>
		/// Property for Uint support
		/// </summary>
		public unsafe uint Uint
		{
			get
			{
				return AcGi.Interop.wvh(GetImpObj());
			}
			set
			{
				// Unsigned values pass through an unchecked int cast, so values above int.MaxValue
				// reach native code as negative ints. For example, 4294967295 is passed as -1.
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Char support
		/// </summary>
		public unsafe sbyte Char
		{
			get
			{
				return AcGi.Interop.wvg(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Uchar support
		/// </summary>
		public unsafe byte Uchar
		{
			get
			{
				return AcGi.Interop.wvf(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Short support
		/// </summary>
		public unsafe short Short
		{
			get
			{
				return AcGi.Interop.wve(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Ushort support
		/// </summary>
		public unsafe ushort Ushort
		{
			get
			{
				return AcGi.Interop.wvd(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Long support
		/// </summary>
		public unsafe int Long
		{
			get
			{
				return AcGi.Interop.wvc(GetImpObj());
			}
			set
			{
				AcGi.Interop.wvr(GetImpObj(), value);
			}
		}

		/// <summary>
		/// Property for Ulong support
		/// </summary>
		public unsafe uint Ulong
		{
			get
			{
				return AcGi.Interop.wvb(GetImpObj());
			}
			set
			{
				// This has the same unchecked cast as Uint, so values at or above 2147483648 are
				// stored as negative ints.
				AcGi.Interop.wvr(GetImpObj(), (int)value);
			}
		}

		/// <summary>
		/// Property for Float support
		/// </summary>
		public unsafe float Float
		{
			get
			{
				return AcGi.Interop.wva(GetImpObj());
			}
			set
			{
				// The float widens to double on the way in. That conversion is exact, so the value
				// is unchanged.
				AcGi.Interop.wvr(GetImpObj(), (double)value);
			}
		}
	}
}
