/*
 * Sealed subclass of Dimension that passes the native pointer and autoDelete flag to its base
 * constructor.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	internal sealed class ImpDimension : Dimension
	{
		protected internal ImpDimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
