/*
 * Wraps the native transient manager without owning it. The constructor passes autoDelete false,
 * and DeleteUnmanagedObject does nothing, so disposing the wrapper leaves the native manager
 * alone.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiTransientManager")]
public class TransientManager : DisposableWrapper
{
	internal unsafe AcGiTransientManager* GetImpObj()
	{
		IntPtr intPtr = UnmanagedObject;
		void* ptr = intPtr.ToPointer();
		GC.KeepAlive(this);
		return (AcGiTransientManager*)ptr;
	}

	protected internal TransientManager(IntPtr unmanagedPointer)
		: base(unmanagedPointer, autoDelete: false)
	{
	}

	public unsafe static TransientManager CurrentTransientManager
	{
		get
		{
			// Each read builds a new wrapper around the current native pointer, so two reads give
			// distinct objects.
			IntPtr unmanagedPointer = new IntPtr(Module1.acgiGetTransientManager());
			return new TransientManager(unmanagedPointer);
		}
		set
		{
			// The assigned wrapper is unwrapped with GetImpObj, so assigning null fails.
			Module1.acgiSetTransientManager(value.GetImpObj());
		}
	}

	protected override void DeleteUnmanagedObject()
	{
	}
}
