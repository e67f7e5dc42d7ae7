using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbLoftOptions")]
	public sealed partial class LoftOptions : DisposableWrapper, ICloneable
	{
		/// <summary>
		/// Callers must keep this wrapper reachable until their native call returns, as the getters
		/// below do with GC.KeepAlive. Otherwise a finalizer could free the native object while the
		/// returned pointer is still in use.
		/// </summary>
		internal unsafe AcDbLoftOptions* GetImpObj()
		{
			nint unmanagedObject = base.UnmanagedObject;
			void* result = (void*)unmanagedObject;
			GC.KeepAlive(this);
			return (AcDbLoftOptions*)result;
		}
		/// <summary>
		/// autoDelete is handed to DisposableWrapper and decides whether DeleteUnmanagedObject runs
		/// for this native object.
		/// </summary>
		private protected LoftOptions(nint unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		//
		// Summary:
		//     Draft angle for loft start.
		[UnitType(UnitType.Angle)]
		public unsafe double DraftStart
		{
			// Every property here is read-only. Values are written only through
			// LoftOptionsBuilder, which calls the native setters on its own LoftOptions.
			get
			{
				double result = Module1.adgh(GetImpObj());
				GC.KeepAlive(this);
				return result;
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
				double result = Module1.adgg(GetImpObj());
				GC.KeepAlive(this);
				return result;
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
				double result = Module1.adgf(GetImpObj());
				GC.KeepAlive(this);
				return result;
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
				double result = Module1.adge(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		//
		// Summary:
		//     Arc length parameterization (true) or spline parameterization (false)
		public unsafe bool ArcLengthParam
		{
			// The bool crosses the native boundary as a single byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.adgd(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     True: minimize twist in the surface.
		public unsafe bool NoTwist
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adgc(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     True: direction of intermediate curves aligned to start+end for an arch shape.
		public unsafe bool AlignDirection
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adgb(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     True: simple shape, avoid local extremes of curvature vector.
		public unsafe bool Simplify
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adga(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     Loft in a closed shape.
		public unsafe bool Closed
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adev(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     True: use straight lines between cross section curves.
		public unsafe bool Ruled
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adfz(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     Use guide curves as reference curves.
		public unsafe bool VirtualGuide
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				bool result = Module1.adfy(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
		//
		// Summary:
		//     The normal option for the start of the loft.
		public unsafe LoftOptionsNormalOption NormalOption
		{
			get
			{
				AcDbLoftOptions.NormalOption result = Module1.adfx(GetImpObj());
				GC.KeepAlive(this);
				// This cast keeps the numeric value, so LoftOptionsNormalOption must use the same
				// numbers as the native enum.
				return (LoftOptionsNormalOption)result;
			}
		}

		/// <summary>
		/// All the checking happens in the LoftOptionsCheckCurvesOut constructor. This method only
		/// passes its arguments through and returns that object.
		/// </summary>
		public LoftOptionsCheckCurvesOut CheckLoftCurves(Entity[] crossSectionCurves, Entity[] guideCurves, Entity pPathCurve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
		{
			return new LoftOptionsCheckCurvesOut(this, crossSectionCurves, guideCurves, pPathCurve, displayErrorMessages);
		}

		/// <summary>
		/// This overload passes cross-section curves only, with no guide or path curves.
		/// </summary>
		public LoftOptionsCheckCurvesOut CheckCrossSectionCurves(Entity[] crossSectionCurves, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
		{
			return new LoftOptionsCheckCurvesOut(this, crossSectionCurves, displayErrorMessages);
		}

		//
		// Summary:
		//     Check the path curve of a loft command.
		//
		// Parameters:
		//   displayErrorMessages:
		//     True: Alert box will be displayed when errors are encountered.
		public unsafe void CheckPathCurve(Entity pathCurve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
		{
			// pathCurve is dereferenced here, so null throws before any native call. A nonzero
			// status is turned into an exception.
			int num = (int)Module1.adft(GetImpObj(), (AcDbEntity*)pathCurve.UnmanagedObject.ToPointer(), displayErrorMessages);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// A null native pointer is skipped, so this does nothing for a wrapper without a native
		/// object. The size passed to delete must match how the native object was allocated.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			AcDbLoftOptions* impObj = GetImpObj();
			if (impObj != null)
			{
				Module1.adew(impObj);
				Module1.delete((void*)impObj, 8ul);
			}
			GC.KeepAlive(this);
		}

	}
}
