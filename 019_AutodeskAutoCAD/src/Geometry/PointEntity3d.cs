/*
 * Abstract managed base for 3D point entities over a native AcGePointEnt3d; Create reads the
 * native entity type and dispatches the pointer to the matching subclass factory.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry
{
	[Wrapper("AcGePointEnt3d")]
	public abstract class PointEntity3d : Entity3d
	{
		internal new unsafe AcGePointEnt3d* GetImpObj()
		{
			return (AcGePointEnt3d*)base.GetImpObj();
		}

		internal PointEntity3d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe static PointEntity3d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			AcGePointEnt3d* impObj = (AcGePointEnt3d*)unmanagedPointer.ToPointer();
			IntPtr value;
			IntPtr value2;
			IntPtr value3;
			// Three types are handled: position, point on curve and point on surface. Any other
			// type throws InvalidOperationException, and autoDelete passes unchanged to the
			// wrapper that is built.
			switch (((AcGeEntity3d*)impObj)->entType())
			{
				case AcGe.EntityId.kPosition3d:
					value = new IntPtr(impObj);
					return Position3d.Create(value, autoDelete);
				case AcGe.EntityId.kPointOnCurve3d:
					value2 = new IntPtr(impObj);
					return PointOnCurve3d.Create(value2, autoDelete);
				case AcGe.EntityId.kPointOnSurface:
					value3 = new IntPtr(impObj);
					return PointOnSurface.Create(value3, autoDelete);
				default:
					throw new InvalidOperationException();
			}
		}
	}
}
