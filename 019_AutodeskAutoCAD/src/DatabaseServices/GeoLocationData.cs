/*
 * Wraps a native geo-location database object and exposes its settings as managed properties. Each
 * accessor gets the native pointer through GetImpObj, calls a matching Module1 function, converts
 * between managed and native enum or value types, and then calls GC.KeepAlive so the wrapper stays
 * reachable until the native call has returned. Setters and the three action methods treat a
 * nonzero native status as failure and pass it to Interop.ThrowExceptionForErrorStatus. Getters
 * return the native value without any status check. NorthDirection, NumMeshPoints,
 * CoordinateSystem and GeoRSSTag have getters only.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[TypeDescriptionProvider(typeof(TypeDescriptionProvider<GeoLocationData>))]
[Wrapper("AcDbGeoData")]
public class GeoLocationData : DBObject
{
	/// <summary>
	/// Reinterprets the base wrapper's native pointer as the geo-data type; the cast checks
	/// nothing, so it relies on the wrapped object really being that type.
	/// </summary>
	internal unsafe AcDbGeoData* GetImpObj()
	{
		return (AcDbGeoData*)base.GetImpObj();
	}

	/// <summary>
	/// Passes an existing unmanaged pointer and the autoDelete flag straight to DBObject without
	/// validating either.
	/// </summary>
	protected internal GeoLocationData(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public unsafe TypeOfCoordinates TypeOfCoordinates
	{
		get
		{
			// The native enum is cast to the managed TypeOfCoordinates by numeric value, so both
			// enumerations must keep identical member values.
			AcDbGeoData.TypeOfCoordinates result = Module1.acsf(GetImpObj());
			// Without this the wrapper could be collected as soon as GetImpObj returned, and
			// finalisation could act on the native object while the call is still using it.
			GC.KeepAlive(this);
			return (TypeOfCoordinates)result;
		}
		set
		{
			// Status 0 means success; any other code becomes a managed exception, and the
			// KeepAlive after it is then skipped.
			int num = (int)Module1.acse(GetImpObj(), (AcDbGeoData.TypeOfCoordinates)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe UnitsValue HorizontalUnits
	{
		get
		{
			// Two casts by value, native result to AcDb.UnitsValue and then to the managed
			// UnitsValue; the two enums must therefore keep the same numbering.
			AcDb.UnitsValue result = (AcDb.UnitsValue)Module1.acrz(GetImpObj());
			GC.KeepAlive(this);
			return (UnitsValue)result;
		}
		set
		{
			int num = (int)Module1.acrx(GetImpObj(), (AcDb.UnitsValue)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe UnitsValue VerticalUnits
	{
		get
		{
			AcDb.UnitsValue result = (AcDb.UnitsValue)Module1.acrs(GetImpObj());
			GC.KeepAlive(this);
			return (UnitsValue)result;
		}
		set
		{
			int num = (int)Module1.acrt(GetImpObj(), (AcDb.UnitsValue)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double HorizontalUnitsScale
	{
		// The Geometry category attribute is placed on the getter rather than on the property
		// itself.
		[Autodesk.AutoCAD.ComponentModel.Category("Geometry")]
		get
		{
			double result = Module1.acry(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			int num = (int)Module1.acrw(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double VerticalUnitsScale
	{
		[Autodesk.AutoCAD.ComponentModel.Category("Geometry")]
		get
		{
			double result = Module1.acrv(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			int num = (int)Module1.acru(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double NorthDirection
	{
		[Autodesk.AutoCAD.ComponentModel.Category("Geometry")]
		get
		{
			// No setter is exposed, so through this wrapper north direction can only be read.
			double result = Module1.acrp(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe int NumMeshPoints
	{
		get
		{
			// The count comes straight from the native object; ResetMeshPointMaps is the only
			// shown member that acts on mesh points.
			int result = Module1.acrm(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string CoordinateSystem
	{
		get
		{
			// The string constructor copies the native null-terminated characters, so the returned
			// managed string no longer depends on the native buffer.
			string result = new string(Module1.acrl(GetImpObj()));
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string GeoRSSTag
	{
		get
		{
			string result = new string(Module1.acrj(GetImpObj()));
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe ScaleEstimationMethod ScaleEstimationMethod
	{
		get
		{
			AcDbGeoData.ScaleEstimationMethod result = Module1.acrh(GetImpObj());
			GC.KeepAlive(this);
			return (ScaleEstimationMethod)result;
		}
		set
		{
			int num = (int)Module1.acrg(GetImpObj(), (AcDbGeoData.ScaleEstimationMethod)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double ScaleFactor
	{
		get
		{
			double result = Module1.acrf(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			int num = (int)Module1.acre(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool DoSeaLevelCorrection
	{
		// U1 marshals the bool as a single byte across the interop boundary; the setter's
		// parameter uses the same one-byte form.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.acrd(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			int num = (int)Module1.acrc(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double SeaLevelElevation
	{
		get
		{
			double result = Module1.acrb(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			int num = (int)Module1.acra(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double CoordinateProjectionRadius
	{
		get
		{
			double result = Module1.acqz(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			int num = (int)Module1.acqy(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Takes no arguments; the only outcome visible here is success or an exception built from the
	/// status.
	/// </summary>
	public unsafe void ResetMeshPointMaps()
	{
		int num = (int)Module1.acqt(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void EraseFromDb()
	{
		int num = (int)Module1.acqr(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void UpdateTransformationMatrix()
	{
		// The native status is checked like the setters', so a failed matrix update surfaces as an
		// exception.
		int num = (int)Module1.acqq(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}
}
