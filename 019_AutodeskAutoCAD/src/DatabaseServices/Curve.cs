/*
 * Managed wrapper for a native curve entity. It reinterprets the inherited native pointer as a
 * curve pointer. Its shorter overloads read the global geometry tolerance and pass it on to
 * overloads that take a tolerance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Curve>))]
	[Wrapper("AcDbCurve")]
	public abstract partial class Curve : Entity
	{
		/// <summary>
		/// Hides the base accessor and casts the same native pointer to the curve type; the cast
		/// itself does not change or verify the object.
		/// </summary>
		internal unsafe AcDbCurve* GetImpObj()
		{
			return (AcDbCurve*)base.GetImpObj();
		}

		protected internal Curve(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		public Curve3d GetGeCurve()
		{
			Autodesk.AutoCAD.Geometry.Tolerance tolerance = Autodesk.AutoCAD.Geometry.Tolerance.Global;
			Curve3d result = GetGeCurve(tolerance);
			// Keeps this wrapper reachable until the native-backed call has returned, so the
			// wrapper cannot be collected while its unmanaged object is still in use.
			GC.KeepAlive(this);
			return result;
		}

		public static Curve CreateFromGeCurve(Curve3d geCurve, Vector3d normal)
		{
			// Static, so there is no instance to keep alive here, unlike the two instance
			// overloads.
			Autodesk.AutoCAD.Geometry.Tolerance tolerance = Autodesk.AutoCAD.Geometry.Tolerance.Global;
			return CreateFromGeCurve(geCurve, normal, tolerance);
		}

		public void SetFromGeCurve(Curve3d geCurve, Vector3d normal)
		{
			Autodesk.AutoCAD.Geometry.Tolerance tolerance = Autodesk.AutoCAD.Geometry.Tolerance.Global;
			SetFromGeCurve(geCurve, normal, tolerance);
			GC.KeepAlive(this);
		}
	}
}
