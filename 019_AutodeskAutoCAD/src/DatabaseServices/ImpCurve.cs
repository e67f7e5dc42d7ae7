/*
 * Sealed concrete subclass of the abstract Curve, so a wrapper can be built around a native curve
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	internal sealed class ImpCurve : Curve
	{
		protected internal ImpCurve(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
