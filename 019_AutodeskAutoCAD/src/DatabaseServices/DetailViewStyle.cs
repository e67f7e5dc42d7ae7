/*
 * Gives managed code read and write access to the settings of a native detail view style. Every
 * accessor takes the native pointer from GetImpObj, calls one Module1 routine, converts the result
 * to its managed type and then calls GC.KeepAlive, so the wrapper cannot be collected while native
 * code still holds its pointer. Setters that receive a status code throw through
 * Interop.ThrowExceptionForErrorStatus on any nonzero value, while the boolean setters check none.
 * The color properties can only be set, and the label pattern can only be read.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbDetailViewStyle")]
	[TypeDescriptionProvider(typeof(TypeDescriptionProvider<DetailViewStyle>))]
	public class DetailViewStyle : DBObject
	{
		/// <summary>
		/// Narrows the base class's native pointer to the detail view style type. The cast checks
		/// nothing, so every accessor relies on the wrapper having been built around a native
		/// object of that type.
		/// </summary>
		internal unsafe new AcDbDetailViewStyle* GetImpObj()
		{
			return (AcDbDetailViewStyle*)base.GetImpObj();
		}

		/// <summary>
		/// Wraps an existing native object. autoDelete is handed to DBObject unchanged, so
		/// ownership of that object is settled there, not here.
		/// </summary>
		protected internal DetailViewStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		public unsafe bool IsModifiedForRecompute
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The pointer is cast to the shared model-doc view style type because ydr is the
				// same routine SectionViewStyle calls for its own IsModifiedForRecompute.
				bool result = Module1.ydr((AcDbModelDocViewStyle*)GetImpObj());
				// Nothing after the native call references this. Without KeepAlive, the wrapper
				// could be finalized, and its native object possibly released, while ydr is still
				// using the raw pointer.
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color IdentifierColor
		{
			set
			{
				// Only the color's native pointer crosses over. On a nonzero status the throw
				// skips KeepAlive, which does no harm because the native call has already
				// returned.
				int errorStatus = (int)Module1.ydm(GetImpObj(), value.GetImpObj());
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
				double result = Module1.ydl(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The height goes to native code unchecked. Any range limit is enforced only by
				// ydk and comes back as a nonzero status that is turned into an exception.
				int errorStatus = (int)Module1.ydk(GetImpObj(), value);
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
				double result = Module1.ydj(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.ydi(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe DetailViewIdentifierPlacement IdentifierPlacement
		{
			get
			{
				AcDbDetailViewStyle.IdentifierPlacement identifierPlacement = Module1.ydh(GetImpObj());
				GC.KeepAlive(this);
				return (DetailViewIdentifierPlacement)identifierPlacement;
			}
			set
			{
				// The managed enum is cast by number with no range check. An undefined value
				// therefore reaches ydg as is and can be refused only through the returned status.
				int errorStatus = (int)Module1.ydg(GetImpObj(), (AcDbDetailViewStyle.IdentifierPlacement)value);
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
				int errorStatus = (int)Module1.ydc(GetImpObj(), value.GetImpObj());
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
				double result = Module1.ydb(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yda(GetImpObj(), value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe bool ShowArrowheads
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ycz(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// No status is read back from ycy. Unlike the numeric and enum setters, this
				// assignment has no error path in the wrapper.
				Module1.ycy(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe LineWeight BoundaryLineWeight
		{
			get
			{
				AcDb.LineWeight lineWeight = Module1.ycx(GetImpObj());
				GC.KeepAlive(this);
				// Native and managed line weights are converted by numeric cast in both
				// directions, which relies on the two enums sharing their values.
				return (LineWeight)lineWeight;
			}
			set
			{
				int errorStatus = (int)Module1.ycw(GetImpObj(), (AcDb.LineWeight)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color BoundaryLineColor
		{
			set
			{
				int errorStatus = (int)Module1.ycu(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe LineWeight ConnectionLineWeight
		{
			get
			{
				AcDb.LineWeight lineWeight = Module1.ycr(GetImpObj());
				GC.KeepAlive(this);
				return (LineWeight)lineWeight;
			}
			set
			{
				int errorStatus = (int)Module1.ycq(GetImpObj(), (AcDb.LineWeight)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color ConnectionLineColor
		{
			set
			{
				int errorStatus = (int)Module1.yco(GetImpObj(), value.GetImpObj());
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
				int errorStatus = (int)Module1.yci(GetImpObj(), value.GetImpObj());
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
				double result = Module1.ych(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.ycg(GetImpObj(), value);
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
				double result = Module1.ycf(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				int errorStatus = (int)Module1.yce(GetImpObj(), value);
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
				// The label attachment and alignment enums come from the shared model-doc view
				// style type, the same ones SectionViewStyle converts.
				AcDbModelDocViewStyle.AttachmentPoint attachmentPoint = Module1.ycd(GetImpObj());
				GC.KeepAlive(this);
				return (ModelDocViewLabelAttachmentPoint)attachmentPoint;
			}
			set
			{
				int errorStatus = (int)Module1.ycc(GetImpObj(), (AcDbModelDocViewStyle.AttachmentPoint)value);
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
				AcDbModelDocViewStyle.TextAlignment textAlignment = Module1.ycb(GetImpObj());
				GC.KeepAlive(this);
				return (ModelDocViewLabelAlignmentType)textAlignment;
			}
			set
			{
				int errorStatus = (int)Module1.yca(GetImpObj(), (AcDbModelDocViewStyle.TextAlignment)value);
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
				// new string copies the characters up to the first null into a managed string, so
				// the result does not depend on the native buffer afterwards. KeepAlive comes
				// after the copy so the buffer outlives the read.
				string result = new string(Module1.ybz(GetImpObj()));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool ShowViewLabel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.ybx(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ybw(GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe DetailViewModelEdge ModelEdge
		{
			get
			{
				AcDbDetailViewStyle.ModelEdge modelEdge = Module1.ybv(GetImpObj());
				GC.KeepAlive(this);
				return (DetailViewModelEdge)modelEdge;
			}
			set
			{
				int errorStatus = (int)Module1.ybu(GetImpObj(), (AcDbDetailViewStyle.ModelEdge)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe LineWeight BorderLineWeight
		{
			get
			{
				AcDb.LineWeight lineWeight = Module1.ybt(GetImpObj());
				GC.KeepAlive(this);
				return (LineWeight)lineWeight;
			}
			set
			{
				int errorStatus = (int)Module1.ybs(GetImpObj(), (AcDb.LineWeight)value);
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe Autodesk.AutoCAD.Colors.Color BorderLineColor
		{
			set
			{
				int errorStatus = (int)Module1.ybq(GetImpObj(), value.GetImpObj());
				if (errorStatus != 0)
				{
					Interop.ThrowExceptionForErrorStatus(errorStatus);
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe void SetDatabaseDefaults(Database dataBasePointer)
		{
			// A null Database is passed on as a null native pointer rather than rejected. ybl is
			// shared with SectionViewStyle through the model-doc base type, and it returns nothing
			// that is checked.
			Module1.ybl((AcDbModelDocViewStyle*)GetImpObj(), (dataBasePointer != null) ? dataBasePointer.GetImpObj() : (AcDbDatabase*)null);
			GC.KeepAlive(this);
		}
	}
}
