/*
 * Managed wrapper over a native AcGsModel pointer: the static Create overloads build it from a raw
 * pointer and an ownership flag handed to DisposableWrapper, and GetImpObj casts that pointer back
 * for native calls.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.GraphicsSystem;

[Wrapper("AcGsModel")]
public class Model : DisposableWrapper
{
	internal unsafe AcGsModel* GetImpObj()
	{
		void* result = UnmanagedObject.ToPointer();
		// Holds the wrapper alive until the pointer has been read.
		GC.KeepAlive(this);
		return (AcGsModel*)result;
	}

	protected internal Model(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public static Model Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, IntPtr graphicsKernelPointer)
	{
		return new Model(unmanagedPointer, autoDelete);
	}

	public static Model Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
	{
		return new Model(unmanagedPointer, autoDelete);
	}
}
