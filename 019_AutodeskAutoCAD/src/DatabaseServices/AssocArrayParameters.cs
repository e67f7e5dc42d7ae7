/*
 * Abstract managed wrapper over the native array-parameters object. It hands assembly code the raw
 * native pointer and records the AssocArray that owns it. That owner link is null after
 * construction and changes only through setOwner.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocArrayParameters>))]
[Wrapper("AcDbAssocArrayParameters")]
public abstract class AssocArrayParameters : RXObject
{
	private AssocArray mOwner;

	internal unsafe AcDbAssocArrayParameters* GetImpObj()
	{
		IntPtr unmanagedObject = base.UnmanagedObject;
		void* result = unmanagedObject.ToPointer();
		// Keeps this wrapper reachable until the pointer has been read, so it cannot be finalized
		// partway through the call.
		GC.KeepAlive(this);
		return (AcDbAssocArrayParameters*)result;
	}

	internal void setOwner(AssocArray owner)
	{
		mOwner = owner;
	}

	protected internal AssocArrayParameters(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
		// Starts with no owner, so Owner reads null until setOwner runs.
		mOwner = null;
	}

	public AssocArray Owner => mOwner;
}
