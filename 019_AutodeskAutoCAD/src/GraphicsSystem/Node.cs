/*
 * Managed wrapper over a native AcGsNode pointer, constructed only by derived types or code in the
 * same assembly.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.AutoCAD.Runtime;


namespace Autodesk.AutoCAD.GraphicsSystem;

[Wrapper("AcGsNode")]
public class Node : DisposableWrapper
{
	internal unsafe AcGsNode* GetImpObj()
	{
		void* result = UnmanagedObject.ToPointer();
		// Prevents collection before the read completes.
		GC.KeepAlive(this);
		return (AcGsNode*)result;
	}

	protected internal Node(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
