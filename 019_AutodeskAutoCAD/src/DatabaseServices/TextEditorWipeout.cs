/*
 * Wraps native background-fill settings for edited text: whether a fill is drawn, whether it uses
 * the background colour, and its scale factor. Getters return the native value directly. Setters
 * raise a non-zero status through Interop.ThrowExceptionForErrorStatus. Unlike the selection
 * wrappers, none of these members call a CheckConditions step.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTextEditorWipeout")]
public class TextEditorWipeout : DisposableWrapper
{
	/// <summary>
	/// Both bounds are read from native code on each access. The BackgroundScaleFactor setter does
	/// not compare the value against them itself.
	/// </summary>
	public static double MinBackgroundScaleFactor => Module1.afgs();

	public static double MaxBackgroundScaleFactor => Module1.afgr();

	public unsafe bool BackgroundFillEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool num = Module1.afgq(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			int num = (int)Module1.afgp(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool UseBackgroundColor
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool num = Module1.afgo(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			int num = (int)Module1.afgn(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double BackgroundScaleFactor
	{
		get
		{
			double num = Module1.afgm(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		set
		{
			int num = (int)Module1.afgl(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	internal TextEditorWipeout(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal unsafe AcDbTextEditorWipeout* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbTextEditorWipeout*)result;
	}

	/// <summary>
	/// Empty, so disposing this wrapper frees nothing native.
	/// </summary>
	protected override void DeleteUnmanagedObject()
	{
	}
}
