using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	/// <summary>
	/// m_value is private and never handed out. ToLoftOptions returns a new LoftOptions built from
	/// it, so only this builder changes m_value's native object.
	/// </summary>
	public class LoftOptionsBuilder
	{
		private LoftOptions m_value;

		//
		// Summary:
		//     Creates a set of loft options copied from the given options.
		public LoftOptionsBuilder(LoftOptions value)
		{
			// The caller's options are passed to a new LoftOptions and not stored, so this builder
			// never holds the caller's wrapper.
			m_value = new LoftOptions((LoftOptions)value);
		}

		//
		// Summary:
		//     Creates an default set of loft options.
		public LoftOptionsBuilder()
		{
			m_value = new LoftOptions();
		}

		//
		// Summary:
		//     Draft angle for loft start.
		[UnitType(UnitType.Angle)]
		public unsafe double DraftStart
		{
			get
			{
				double draftStart = m_value.DraftStart;
				GC.KeepAlive(this);
				return draftStart;
			}
			set
			{
				// LoftOptions has no setters, so the value is written directly into m_value's
				// native object. The getter then reads it back through LoftOptions.
				Module1.adfs(m_value.GetImpObj(), value);
				// Keeping this builder alive also keeps m_value reachable until the native write
				// has finished.
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     Draft angle for loft end.
		[UnitType(UnitType.Angle)]
		public unsafe double DraftEnd
		{
			get
			{
				double draftEnd = m_value.DraftEnd;
				GC.KeepAlive(this);
				return draftEnd;
			}
			set
			{
				Module1.adfr(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     Magnitude of draft at loft start.
		[UnitType(UnitType.Unitless)]
		public unsafe double DraftStartMag
		{
			get
			{
				double draftStartMag = m_value.DraftStartMag;
				GC.KeepAlive(this);
				return draftStartMag;
			}
			set
			{
				Module1.adfq(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     Magnitude of draft at loft end.
		[UnitType(UnitType.Unitless)]
		public unsafe double DraftEndMag
		{
			get
			{
				double draftEndMag = m_value.DraftEndMag;
				GC.KeepAlive(this);
				return draftEndMag;
			}
			set
			{
				Module1.adfp(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		//
		// Summary:
		//     Arc length parameterization (true) or spline parameterization (false)
		public unsafe bool ArcLengthParam
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool arcLengthParam = m_value.ArcLengthParam;
				GC.KeepAlive(this);
				return arcLengthParam;
			}
			// The incoming bool is marshaled as a single byte, to match the getter.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.adfo(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     True: minimize twist in the surface.
		public unsafe bool NoTwist
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool noTwist = m_value.NoTwist;
				GC.KeepAlive(this);
				return noTwist;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adfn(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     True: direction of intermediate curves aligned to start+end for an arch shape.
		public unsafe bool AlignDirection
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool alignDirection = m_value.AlignDirection;
				GC.KeepAlive(this);
				return alignDirection;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adfm(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     True: simple shape, avoid local extremes of curvature vector.
		public unsafe bool Simplify
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool simplify = m_value.Simplify;
				GC.KeepAlive(this);
				return simplify;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adfl(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     Loft in a closed shape.
		public unsafe bool Closed
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool closed = m_value.Closed;
				GC.KeepAlive(this);
				return closed;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adeu(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     True: use straight lines between cross section curves.
		public unsafe bool Ruled
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool ruled = m_value.Ruled;
				GC.KeepAlive(this);
				return ruled;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adfk(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     Use guide curves as reference curves.
		public unsafe bool VirtualGuide
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool virtualGuide = m_value.VirtualGuide;
				GC.KeepAlive(this);
				return virtualGuide;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				Module1.adfj(m_value.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}
		//
		// Summary:
		//     The normal option for the start of the loft.
		public unsafe LoftOptionsNormalOption NormalOption
		{
			get
			{
				LoftOptionsNormalOption normalOption = m_value.NormalOption;
				GC.KeepAlive(this);
				return normalOption;
			}
			set
			{
				// The cast keeps the numeric value, so both enums must share their numbers.
				Module1.adfi(m_value.GetImpObj(), (AcDbLoftOptions.NormalOption)value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// A nonzero native status throws, and GC.KeepAlive is then skipped.
		/// </summary>
		public unsafe void SetOptionsFromSysvars()
		{
			int num = (int)Module1.adfh(m_value.GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each call returns a separate wrapper. Setting builder properties afterwards goes to
		/// m_value, not to wrappers already returned.
		/// </summary>
		public LoftOptions ToLoftOptions()
		{
			return new LoftOptions(m_value);
		}
	}
}
