/*
 * Base wrapper for native text-editor selections, carrying the character formatting that
 * TextEditorCursor and TextEditorSelection inherit: language, bold, italic, height, colour, lines,
 * oblique angle, tracking, width scale and flow alignment. Each member runs CheckConditions and
 * then passes the pointer from GetImpObj to a Module1 call. A non-zero status is raised through
 * Interop.ThrowExceptionForErrorStatus, and GC.KeepAlive holds the wrapper until the call returns.
 * The boolean setters send no target value to native code, so they call it only when the current
 * state differs. Static Min and Max properties expose the native limits for the numeric settings.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTextEditorSelectionBase")]
public class TextEditorSelectionbase : DisposableWrapper
{
	/// <summary>
	/// Values are unnumbered, so they run from 0 (UnicodeMTextFormat) to 6 (MultibyteTextFormat) in
	/// declaration order.
	/// </summary>
	public enum InsertTextType
	{
		UnicodeMTextFormat,
		MTextFormat,
		RichTextFormat,
		UnicodeDTextFormat,
		DTextFormat,
		UnicodeTextFormat,
		MultibyteTextFormat
	}

	/// <summary>
	/// FlowAlignment converts between this enum and the native one by number, so these values are
	/// what native code receives; for example, FlowTop crosses as 2.
	/// </summary>
	public enum FlowAlign
	{
		FlowTop = 2,
		FlowBase = 0,
		FlowCenter = 1
	}

	/// <summary>
	/// Exposes the native Charset as an int. Both directions cast without a range check, so the
	/// setter passes any int on, and only a non-zero status raises an exception.
	/// </summary>
	public unsafe int Language
	{
		get
		{
			CheckConditions();
			Charset charset = Module1.afie(GetImpObj());
			GC.KeepAlive(this);
			return (int)charset;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afid(GetImpObj(), (Charset)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool Bold
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afic(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			CheckConditions();
			// The native call takes no value, so it runs only when the requested state differs
			// from the current one. For example, setting true while already bold returns with no
			// native call. The same pattern holds for Italic, Underline, Overline and
			// Strikethrough.
			if (value == Module1.afic(GetImpObj()))
			{
				GC.KeepAlive(this);
				return;
			}
			int num = (int)Module1.afib(GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool Italic
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afia(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			CheckConditions();
			if (value == Module1.afia(GetImpObj()))
			{
				GC.KeepAlive(this);
				return;
			}
			int num = (int)Module1.afhz(GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// The setter passes the value on unchecked; any rejection has to come back as a non-zero
	/// status.
	/// </summary>
	public unsafe double Height
	{
		get
		{
			CheckConditions();
			double num = Module1.afhy(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afhx(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Write-only, with no getter. A null Color throws NullReferenceException at value.GetImpObj,
	/// before the native call.
	/// </summary>
	public unsafe Color Color
	{
		set
		{
			CheckConditions();
			int num = (int)Module1.afcz(GetImpObj(), value.GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool Underline
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afhw(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			CheckConditions();
			if (value == Module1.afhw(GetImpObj()))
			{
				GC.KeepAlive(this);
				return;
			}
			int num = (int)Module1.afhv(GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool Overline
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afhu(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			CheckConditions();
			if (value == Module1.afhu(GetImpObj()))
			{
				GC.KeepAlive(this);
				return;
			}
			int num = (int)Module1.afht(GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe bool Strikethrough
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afhs(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			CheckConditions();
			if (value == Module1.afhs(GetImpObj()))
			{
				GC.KeepAlive(this);
				return;
			}
			int num = (int)Module1.afhr(GetImpObj());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// The setter does not compare against MinObliqueAngle or MaxObliqueAngle itself.
	/// TrackingFactor and WidthScale behave the same way with their own bounds.
	/// </summary>
	public unsafe double ObliqueAngle
	{
		get
		{
			CheckConditions();
			double num = Module1.afhq(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afhp(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double TrackingFactor
	{
		get
		{
			CheckConditions();
			double num = Module1.afho(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afhn(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe double WidthScale
	{
		get
		{
			CheckConditions();
			double num = Module1.afhm(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afhl(GetImpObj(), value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Both directions are plain numeric casts between the managed and native FlowAlign types.
	/// </summary>
	public unsafe FlowAlign FlowAlignment
	{
		get
		{
			CheckConditions();
			AcDbTextEditorSelectionBase.FlowAlign num = Module1.afhk(GetImpObj());
			GC.KeepAlive(this);
			return (FlowAlign)num;
		}
		set
		{
			CheckConditions();
			int num = (int)Module1.afhj(GetImpObj(), (AcDbTextEditorSelectionBase.FlowAlign)value);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Each bound is fetched from native code on every read; nothing is cached.
	/// </summary>
	public static double MinObliqueAngle => Module1.afhi();

	public static double MaxObliqueAngle => Module1.afhh();

	public static double MinTrackingFactor => Module1.afhg();

	public static double MaxTrackingFactor => Module1.afhf();

	public static double MinWidthScale => Module1.afhe();

	public static double MaxWidthScale => Module1.afhd();

	internal TextEditorSelectionbase(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal unsafe AcDbTextEditorSelectionBase* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbTextEditorSelectionBase*)result;
	}

	/// <summary>
	/// Does nothing here, and neither TextEditorCursor nor TextEditorSelection overrides it, so the
	/// calls to it before each native access add no check.
	/// </summary>
	internal virtual void CheckConditions()
	{
	}

	/// <summary>
	/// ch crosses as a 16-bit unit (U2), and langId is cast to Charset without a range check.
	/// </summary>
	public unsafe void InsertSymbol([MarshalAs(UnmanagedType.U2)] char ch, int langId)
	{
		CheckConditions();
		int num = (int)Module1.afcv(GetImpObj(), ch, (Charset)langId);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void InputSpecialChar([MarshalAs(UnmanagedType.U2)] char ch)
	{
		CheckConditions();
		int num = (int)Module1.afcs(GetImpObj(), ch);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void InsertColumnBreak()
	{
		CheckConditions();
		int num = (int)Module1.afcr(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
	}

	/// <summary>
	/// Empty, so disposing this wrapper frees nothing native.
	/// </summary>
	protected override void DeleteUnmanagedObject()
	{
	}
}
