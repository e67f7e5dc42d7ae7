/*
 * Managed wrapper over a native AcGsConfig pointer, built through Create with an ownership flag
 * that is passed to the DisposableWrapper base.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.GraphicsSystem;

[Wrapper("AcGsConfig")]
public class Configuration : DisposableWrapper
{
	internal unsafe AcGsConfig* GetImpObj()
	{
		void* result = UnmanagedObject.ToPointer();
		// Keeps the wrapper reachable until the pointer has been read, so it cannot be collected
		// mid-call.
		GC.KeepAlive(this);
		return (AcGsConfig*)result;
	}

	protected internal Configuration(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public static Configuration Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
	{
		return new Configuration(unmanagedPointer, autoDelete);
	}

	/// <summary>
	/// Empty, so disposing frees no native object here.
	/// </summary>
	protected override void DeleteUnmanagedObject()
	{
	}
}
