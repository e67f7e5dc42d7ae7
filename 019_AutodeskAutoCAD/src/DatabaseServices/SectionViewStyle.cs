/*
 * Gives managed code read and write access to the settings of a native section view style:
 * identifier, arrows, plane, bend and end lines, view label and hatching. Each accessor fetches
 * the native pointer through GetImpObj, calls a single Module1 routine, converts its result and
 * calls GC.KeepAlive, so the wrapper stays reachable for the whole native call. Setters that
 * return a status throw through Interop.ThrowExceptionForErrorStatus when it is nonzero, while the
 * boolean setters return nothing checked. IsModifiedForRecompute and SetDatabaseDefaults go
 * through the model-doc base type and call the same routines as DetailViewStyle. Colors are
 * write-only, and the strings and hatch angles are read-only.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbSectionViewStyle")]
	[TypeDescriptionProvider(typeof(TypeDescriptionProvider<SectionViewStyle>))]
	public class SectionViewStyle : DBObject
	{
		/// <summary>
		/// All accessors start from this unchecked cast, so the wrapped native object must really
		/// be a section view style.
		/// </summary>
		internal unsafe new AcDbSectionViewStyle* GetImpObj()
		{
			return (AcDbSectionViewStyle*)base.GetImpObj();
		}

		/// <summary>
		/// autoDelete is passed to DBObject unchanged; the wrapper itself adds no ownership
		/// handling.
		/// </summary>
		protected internal SectionViewStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe bool IsModifiedForRecompute
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Casting up to the model-doc view style type lets this call reuse ydr, the
				// routine DetailViewStyle uses for the same flag.
				bool result = Module1.ydr((AcDbModelDocViewStyle*)GetImpObj());
				// The managed wrapper is otherwise unreferenced after GetImpObj returns, so this
				// call keeps it from being finalized while ydr runs.
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color IdentifierColor
		{
			set
			{
				// The color is handed over as its native pointer. Because the throw on a nonzero
				// status comes first, KeepAlive runs only on success, which is enough since the
				// native call has already returned.
				int errorStatus = (int)Module1.yow(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double IdentifierHeight
		{
			get
			{
				double result = Module1.yov(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// No range check happens in managed code. Whatever limits apply to the height are
				// enforced by the native routine and reported only through its status.
				int errorStatus = (int)Module1.you(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe string IdentifierExcludeCharacters
		{
			get
			{
				// The characters are copied into a new managed string before KeepAlive, so the
				// returned value stays valid regardless of later changes to the native object.
				// There is no setter in this class.
				string result = new string(Module1.yot(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe SectionViewIdentifierPosition IdentifierPosition
		{
			get
			{
				AcDbSectionViewStyle.IdentifierPosition identifierPosition = Module1.yor(GetImpObj());
				GC.KeepAlive(this);
				return (SectionViewIdentifierPosition)identifierPosition;
			}
			set
			{
				// The enum is cast by numeric value without checking that it is defined. An
				// out-of-range value is passed through, and only a nonzero status from yoq stops
				// it.
				int errorStatus = (int)Module1.yoq(GetImpObj(), (AcDbSectionViewStyle.IdentifierPosition)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double IdentifierOffset
		{
			get
			{
				double result = Module1.yop(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yoo(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe SectionViewArrowDirection ArrowPosition
		{
			get
			{
				// Native arrow direction values map onto SectionViewArrowDirection by number, with
				// no translation table.
				AcDbSectionViewStyle.ArrowDirection arrowDirection = Module1.yon(GetImpObj());
				GC.KeepAlive(this);
				return (SectionViewArrowDirection)arrowDirection;
			}
			set
			{
				int errorStatus = (int)Module1.yom(GetImpObj(), (AcDbSectionViewStyle.ArrowDirection)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double EndLineOvershoot
		{
			get
			{
				double result = Module1.yol(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Overshoot, like the other lengths and sizes here, is passed straight through as
				// a double. A rejection can only arrive as a nonzero status.
				int errorStatus = (int)Module1.yok(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color ArrowSymbolColor
		{
			set
			{
				int errorStatus = (int)Module1.yoe(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double ArrowSymbolSize
		{
			get
			{
				double result = Module1.yod(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yoc(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double ArrowSymbolExtensionLength
		{
			get
			{
				double result = Module1.yob(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yoa(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe LineWeight PlaneLineWeight
		{
			get
			{
				// Line weights are converted by casting between the native AcDb.LineWeight and the
				// managed LineWeight, so the two enums must keep identical numeric values.
				AcDb.LineWeight lineWeight = Module1.ynz(GetImpObj());
				GC.KeepAlive(this);
				return (LineWeight)lineWeight;
			}
			set
			{
				int errorStatus = (int)Module1.yny(GetImpObj(), (AcDb.LineWeight)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color PlaneLineColor
		{
			set
			{
				int errorStatus = (int)Module1.ynw(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color BendLineColor
		{
			set
			{
				// Like every color property in this class, BendLineColor has a setter only, so
				// code cannot read back the color it assigned through this wrapper.
				int errorStatus = (int)Module1.yns(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe LineWeight BendLineWeight
		{
			get
			{
				AcDb.LineWeight lineWeight = Module1.ynr(GetImpObj());
				GC.KeepAlive(this);
				return (LineWeight)lineWeight;
			}
			set
			{
				int errorStatus = (int)Module1.ynq(GetImpObj(), (AcDb.LineWeight)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double BendLineLength
		{
			get
			{
				double result = Module1.ynn(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.ynm(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double EndLineLength
		{
			get
			{
				double result = Module1.ynl(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.ynk(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color ViewLabelTextColor
		{
			set
			{
				int errorStatus = (int)Module1.yng(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double ViewLabelTextHeight
		{
			get
			{
				double result = Module1.ynf(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yne(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double ViewLabelOffset
		{
			get
			{
				double result = Module1.ynd(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.ync(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe ModelDocViewLabelAttachmentPoint ViewLabelAttachment
		{
			get
			{
				// The label attachment and alignment use the model-doc view style enums, shared
				// with DetailViewStyle, rather than section-specific ones.
				AcDbModelDocViewStyle.AttachmentPoint attachmentPoint = Module1.ynb(GetImpObj());
				GC.KeepAlive(this);
				return (ModelDocViewLabelAttachmentPoint)attachmentPoint;
			}
			set
			{
				int errorStatus = (int)Module1.yna(GetImpObj(), (AcDbModelDocViewStyle.AttachmentPoint)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe ModelDocViewLabelAlignmentType ViewLabelAlignment
		{
			get
			{
				AcDbModelDocViewStyle.TextAlignment textAlignment = Module1.ymz(GetImpObj());
				GC.KeepAlive(this);
				return (ModelDocViewLabelAlignmentType)textAlignment;
			}
			set
			{
				int errorStatus = (int)Module1.ymy(GetImpObj(), (AcDbModelDocViewStyle.TextAlignment)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe string ViewLabelPattern
		{
			get
			{
				string result = new string(Module1.ymx(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string HatchPattern
		{
			get
			{
				// HatchPattern is read-only here; new string copies the native characters up to
				// the terminating null.
				string result = new string(Module1.ymv(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color HatchColor
		{
			set
			{
				int errorStatus = (int)Module1.yms(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color HatchBackgroundColor
		{
			set
			{
				// The background color is set separately from HatchColor through its own routine,
				// ymq, and its status is checked on its own.
				int errorStatus = (int)Module1.ymq(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe double HatchScale
		{
			get
			{
				double result = Module1.ymp(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The scale is forwarded unvalidated, so zero or negative values reach ymo
				// unchanged and are accepted or refused there.
				int errorStatus = (int)Module1.ymo(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe DoubleCollection HatchAngles
		{
			get
			{
				// ymn yields the native angle list, and rzk builds the returned DoubleCollection
				// from it with a second argument of 0. The getter hands that result back without
				// keeping its own reference to it.
				DoubleCollection result = Module1.rzk(Module1.ymn(GetImpObj()), 0L);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool IsContinuousLabeling
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ymj(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The boolean setter discards any result of ymi, so this wrapper has no exception
				// path for it. The same holds for the other Show flags below.
				Module1.ymi(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowArrowheads
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ymh(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ymg(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowViewLabel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ymf(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.yme(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowAllPlaneLines
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ymd(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ymc(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowAllBendIndentifiers
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ymb(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.yma(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowEndAndBendLines
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ylz(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.yly(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowHatching
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ylx(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ylw(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe void SetDatabaseDefaults(Database dataBasePointer)
		{
			// Passing null for the database sends a null native pointer instead of throwing. The
			// call goes through the model-doc base type to ybl, the routine DetailViewStyle also
			// uses, and no status is checked.
			Module1.ybl((AcDbModelDocViewStyle*)GetImpObj(), (dataBasePointer != null) ? dataBasePointer.GetImpObj() : (AcDbDatabase*)null);
			GC.KeepAlive(this);
		}
	}
}
