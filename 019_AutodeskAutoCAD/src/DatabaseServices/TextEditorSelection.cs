/*
 * Wraps a native text-editor selection. Boolean queries such as CanStack report what the selection
 * allows, and commands such as Stack, UnStack, CombineParagraphs and the formatting removals act
 * on it. Each void command passes the selection pointer to a Module1 call and raises a non-zero
 * status through Interop.ThrowExceptionForErrorStatus. The case changes and CanSupportLanguage
 * return the native bool as is. Character formatting and insertion are inherited from
 * TextEditorSelectionbase.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTextEditorSelection")]
public class TextEditorSelection : TextEditorSelectionbase
{
	/// <summary>
	/// Set only by the three-argument constructor; with the two-argument constructor it stays null.
	/// </summary>
	internal TextEditor m_pEditor;

	public unsafe bool CanUnStack
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afha(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
	}

	public unsafe bool CanStack
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckConditions();
			bool num = Module1.afgz(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
	}

	public unsafe bool CanChangeCase
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool num = Module1.afgy(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
	}

	public unsafe bool SingleStackSelected
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool num = Module1.afgu(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
	}

	public unsafe bool SingleFieldSelected
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool num = Module1.afgt(GetImpObj());
			GC.KeepAlive(this);
			return num;
		}
	}

	public unsafe Field FieldObject
	{
		get
		{
			// A null native field pointer returns null rather than an empty wrapper.
			AcDbField* impObj = Module1.afdk(GetImpObj());
			if (impObj == null)
			{
				GC.KeepAlive(this);
				return null;
			}
			nint unmanagedPointer = (nint)impObj;
			// autoDelete is false, so this wrapper does not own the field; the explicit cast
			// throws InvalidCastException if the created object is not a Field.
			Field result = (Field)RXObject.Create(unmanagedPointer, autoDelete: false);
			GC.KeepAlive(this);
			return result;
		}
	}

	internal TextEditorSelection(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, TextEditor pEditor)
		: base(unmanagedPointer, autoDelete)
	{
		m_pEditor = pEditor;
	}

	internal TextEditorSelection(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// Same address as the base pointer, cast to the selection type.
	/// </summary>
	internal new unsafe AcDbTextEditorSelection* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbTextEditorSelection*)result;
	}

	public unsafe void Stack()
	{
		CheckConditions();
		// Zero returns normally; any other status is raised as an exception.
		int num = (int)Module1.afej(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void UnStack()
	{
		CheckConditions();
		int num = (int)Module1.afei(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void CombineParagraphs()
	{
		CheckConditions();
		int num = (int)Module1.afeg(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
	}

	public unsafe void RemoveCharacterFormatting()
	{
		CheckConditions();
		int num = (int)Module1.afef(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
	}

	public unsafe void RemoveParagraphFormatting()
	{
		CheckConditions();
		int num = (int)Module1.afee(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
	}

	public unsafe void RemoveAllFormatting()
	{
		CheckConditions();
		int num = (int)Module1.afed(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
	}

	/// <summary>
	/// Unlike the void commands, no status is checked here; the native bool is returned unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool ChangeToLowercase()
	{
		CheckConditions();
		bool result = Module1.afec(GetImpObj());
		GC.KeepAlive(this);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool ChangeToUppercase()
	{
		CheckConditions();
		bool result = Module1.afeb(GetImpObj());
		GC.KeepAlive(this);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool CanSupportLanguage(int charset)
	{
		CheckConditions();
		// The int is cast to Charset without a range check, so any value, for example -1, reaches
		// the native call.
		bool result = Module1.afgw(GetImpObj(), (Charset)charset);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void ConvertToPlainText()
	{
		int num = (int)Module1.afdj(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	public unsafe void UpdateField()
	{
		int num = (int)Module1.afdi(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Empty, so disposing a selection wrapper frees nothing native.
	/// </summary>
	protected override void DeleteUnmanagedObject()
	{
	}
}
