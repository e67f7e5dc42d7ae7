/*
 * Abstract wrapper for a native grip protocol extension. GetImpObj reinterprets the base class's
 * native pointer as that extension type, and GripType numbers its two grip kinds as Primary 0 and
 * Secondary 1.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbMultiModesGripPE")]
public abstract class MultiModesGripPE : RXObject
{
	public enum GripType
	{
		Primary = 0,
		Secondary = 1
	}

	internal unsafe AcDbMultiModesGripPE* GetImpObj()
	{
		return (AcDbMultiModesGripPE*)base.GetImpObj();
	}

	internal MultiModesGripPE(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
