/*
 * Abstract managed base for 2D point entities over a native AcGePointEnt2d; Create reads the
 * native entity type and passes the pointer to the matching subclass factory.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Geometry
{
	[Wrapper("AcGePointEnt2d")]
	public abstract class PointEntity2d : Entity2d
	{
		internal new unsafe AcGePointEnt2d* GetImpObj()
		{
			return (AcGePointEnt2d*)base.GetImpObj();
		}

		private protected PointEntity2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe static PointEntity2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			AcGePointEnt2d* impObj = (AcGePointEnt2d*)unmanagedPointer.ToPointer();
			IntPtr value;
			IntPtr value2;
			// Only position and point-on-curve types are handled; any other type throws
			// InvalidOperationException, and autoDelete passes through unchanged to the chosen
			// wrapper.
			switch (((AcGeEntity2d*)impObj)->entType())
			{
				case AcGe.EntityId.kPosition2d:
					value = new IntPtr(impObj);
					return Position2d.Create(value, autoDelete);
				case AcGe.EntityId.kPointOnCurve2d:
					value2 = new IntPtr(impObj);
					return PointOnCurve2d.Create(value2, autoDelete);
				default:
					throw new InvalidOperationException();
			}
		}
	}
}
