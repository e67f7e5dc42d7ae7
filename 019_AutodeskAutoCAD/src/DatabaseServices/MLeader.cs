/*
 * Wraps a native multileader entity as a managed Entity, exposing its leaders, leader lines,
 * landing, dogleg, arrows and text or block content as properties and methods. Every member reads
 * the native pointer from base.UnmanagedObject and passes it, along with any argument's native
 * pointer, index or cast enum, to a static acdbMLeader function. Setters and actions treat a
 * nonzero native status as failure and raise it through Interop.ThrowExceptionForErrorStatus,
 * while plain getters return the native value without a status check. Most whole-object setters
 * have an overload that takes a leader or leader-line index and changes only that one entry. Every
 * member ends with GC.KeepAlive(this) so the wrapper outlives the native call that uses its
 * pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbMLeader"), TypeDescriptionProviderAttribute("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.MLeader, acdbmgd]], acdbmgd")]
	public partial class MLeader : Entity
	{
		/// <summary>
		/// Returns the same pointer as base.UnmanagedObject, so other code in the assembly can
		/// reach the native object without going through the public property.
		/// </summary>
		internal IntPtr GetImpObj()
		{
			return base.UnmanagedObject;
		}

		/// <summary>
		/// Wraps an existing native object rather than creating one; autoDelete is forwarded
		/// unchanged to Entity, and the U1 attribute marshals that bool as a single byte.
		/// </summary>
		protected internal MLeader(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Hands the plane's native pointer straight to the native setter; unlike the setters
		/// below, this call's result is not examined.
		/// </summary>
		public virtual void SetPlane(Plane value)
		{
			IntPtr unmanagedPointer = base.UnmanagedObject;
			IntPtr intPtr = value.UnmanagedObject;

			MLeader.acdbMLeaderSetPlane(unmanagedPointer, intPtr);
			GC.KeepAlive(this);
		}

		public double Scale
		{
			get
			{
				// Getters read the value directly from the native object; there is no status to
				// check, so whatever the native side returns is passed through as is.
				double result = MLeader.acdbMLeaderGetScale(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Geometry")]
			set
			{
				// The native status is cast to int so that zero means success; any other code
				// becomes a managed exception, and GC.KeepAlive is then never reached, which is
				// harmless because the native call has already returned.
				int num = (int)MLeader.acdbMLeaderSetScale(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				// Placed after the native call so the wrapper cannot be collected, and its native
				// object released, while the native code is still using the pointer taken from it.
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Counts whole leaders; LeaderLineCount below counts leader lines, and RemoveLeader and
		/// SetDoglegLength index by leader, whereas the vertex, type, color, weight and arrow
		/// methods index by leader line.
		/// </summary>
		public int LeaderCount
		{
			[Category("Leaders")]
			get
			{
				int result = MLeader.acdbMLeaderGetLeaderCount(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
		}

		public void RemoveLeader(int index)
		{
			// The index is not range-checked here; an index the native side rejects comes back as
			// a nonzero status and is thrown.
			int num = (int)MLeader.acdbMLeaderRemoveLeader(base.UnmanagedObject, index);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public int LeaderLineCount
		{
			[Category("Leaders")]
			get
			{
				int result = MLeader.acdbMLeaderGetLeaderLineCount(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Removes one leader line by its index; as with RemoveLeader, bad indices are left for the
		/// native status to report.
		/// </summary>
		public void RemoveLeaderLine(int leaderLineIndex)
		{
			int num = (int)MLeader.acdbMLeaderRemoveLeaderLine(base.UnmanagedObject, leaderLineIndex);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public void RemoveFirstVertex(int leaderLineIndex)
		{
			// Removes the vertex at the start of the given leader line's vertex list;
			// RemoveLastVertex below removes the one at the end.
			int num = (int)MLeader.acdbMLeaderRemoveFirstVertex(base.UnmanagedObject, leaderLineIndex);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public void RemoveLastVertex(int leaderLineIndex)
		{
			int num = (int)MLeader.acdbMLeaderRemoveLastVertex(base.UnmanagedObject, leaderLineIndex);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public LeaderType LeaderLineType
		{
			get
			{
				// The native AcDbMLeaderStyle.LeaderType and the public LeaderType are converted
				// by plain casts on their underlying values, so both enums must keep the same
				// numbering for the mapping to hold.
				AcDbMLeaderStyle.LeaderType result = MLeader.acdbMLeaderGetLeaderLineType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (LeaderType)result;
			}
			[Category("Lines & Arrows")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetLeaderLineType(base.UnmanagedObject, (AcDbMLeaderStyle.LeaderType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetLeaderLineType(int leaderLineIndex, LeaderType leaderLineType)
		{
			// Same native function name as the property setter, with an extra leader-line index,
			// so only that line's type changes.
			int num = (int)MLeader.acdbMLeaderSetLeaderLineType(base.UnmanagedObject, leaderLineIndex, (AcDbMLeaderStyle.LeaderType)leaderLineType);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Write-only here; a single line's color is read back through GetLeaderLineColor. Passing
		/// a null Color throws NullReferenceException when value.UnmanagedObject is read, before
		/// any native call.
		/// </summary>
		public Color LeaderLineColor
		{
			[Category("Lines & Arrows")]
			set
			{
				IntPtr unmanagedPointer = base.UnmanagedObject;
				int num;
				IntPtr intPtr = value.UnmanagedObject;

				num = (int)MLeader.acdbMLeaderSetLeaderLineColor(unmanagedPointer, intPtr);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetLeaderLineColor(int leaderLineIndex, Color leaderLineTypeId)
		{
			IntPtr unmanagedPointer = base.UnmanagedObject;
			int num;
			IntPtr intPtr = leaderLineTypeId.UnmanagedObject;

			// Passes the Color argument's native pointer together with the index, so only the
			// chosen leader line gets that color.
			num = (int)MLeader.acdbMLeaderSetLeaderLineColor(unmanagedPointer, leaderLineIndex, intPtr);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public Color GetLeaderLineColor(int leaderLineIndex)
		{
			IntPtr unmanagedPointer;
			Color color;
			int num;
			// A new Color is created first and its native pointer is handed to the native getter,
			// which fills it; on a nonzero status the exception is thrown and this Color is
			// discarded.
			color = new Color(); unmanagedPointer = color.UnmanagedObject;

			num = (int)MLeader.acdbMLeaderGetLeaderLineColor(base.UnmanagedObject, leaderLineIndex, unmanagedPointer);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
			return color;
		}

		public LineWeight LeaderLineWeight
		{
			get
			{
				// Same cast-based enum mapping as LeaderLineType, here between AcDb.LineWeight and
				// the public LineWeight.
				AcDb.LineWeight result = MLeader.acdbMLeaderGetLeaderLineWeight(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (LineWeight)result;
			}
			[Category("Lines & Arrows")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetLeaderLineWeight(base.UnmanagedObject, (AcDb.LineWeight)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetLeaderLineWeight(int leaderLineIndex, LineWeight leaderLineWeight)
		{
			// Per-leader-line overload of the LeaderLineWeight setter.
			int num = (int)MLeader.acdbMLeaderSetLeaderLineWeight(base.UnmanagedObject, leaderLineIndex, (AcDb.LineWeight)leaderLineWeight);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public double LandingGap
		{
			get
			{
				// LandingGap is a plain double passed through without managed validation; the
				// native setter's status decides which values are accepted.
				double result = MLeader.acdbMLeaderGetLandingGap(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Leaders")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetLandingGap(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public bool EnableLanding
		{
			// The return attribute marshals the native bool as one byte; the same pattern is used
			// by each bool property in this class.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = MLeader.acdbMLeaderGetEnableLanding(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Leaders")]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetEnableLanding(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public bool EnableDogleg
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = MLeader.acdbMLeaderGetEnableDogleg(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Leaders")]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetEnableDogleg(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public double DoglegLength
		{
			get
			{
				// The property reads and sets one dogleg length for the whole object;
				// SetDoglegLength below sets it for a single leader.
				double result = MLeader.acdbMLeaderGetDoglegLength(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Leaders")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetDoglegLength(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetDoglegLength(int leaderIndex, double doglegLength)
		{
			// Indexed by leader, not by leader line, unlike SetArrowSize.
			int num = (int)MLeader.acdbMLeaderSetDoglegLength(base.UnmanagedObject, leaderIndex, doglegLength);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public double ArrowSize
		{
			get
			{
				double result = MLeader.acdbMLeaderGetArrowSize(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Lines & Arrows")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetArrowSize(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetArrowSize(int leaderLineIndex, double arrowSize)
		{
			// Per-leader-line arrow size; the ArrowSize property applies to the object as a whole.
			int num = (int)MLeader.acdbMLeaderSetArrowSize(base.UnmanagedObject, leaderLineIndex, arrowSize);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public ContentType ContentType
		{
			get
			{
				// ContentType is converted by the same value casts as the other style enums.
				AcDbMLeaderStyle.ContentType result = MLeader.acdbMLeaderGetContentType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (ContentType)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetContentType(base.UnmanagedObject, (AcDbMLeaderStyle.ContentType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public TextAttachmentType TextAttachmentType
		{
			get
			{
				AcDbMLeaderStyle.TextAttachmentType result = MLeader.acdbMLeaderGetTextAttachmentType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (TextAttachmentType)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetTextAttachmentType(base.UnmanagedObject, (AcDbMLeaderStyle.TextAttachmentType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public void SetTextAttachmentType(TextAttachmentType textAttachmentType, LeaderDirectionType leaderDirection)
		{
			// Sets the attachment type for one leader direction only; the TextAttachmentType
			// property above takes no direction argument.
			int num = (int)MLeader.acdbMLeaderSetTextAttachmentType(base.UnmanagedObject, (AcDbMLeaderStyle.TextAttachmentType)textAttachmentType, (AcDbMLeaderStyle.LeaderDirectionType)leaderDirection);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public TextAttachmentType GetTextAttachmentType(LeaderDirectionType leaderDirection)
		{
			// Reads back the attachment type for the given direction; a getter without a status
			// check, so no exception is raised here.
			AcDbMLeaderStyle.TextAttachmentType result = MLeader.acdbMLeaderGetTextAttachmentType(base.UnmanagedObject, (AcDbMLeaderStyle.LeaderDirectionType)leaderDirection);
			GC.KeepAlive(this);
			return (TextAttachmentType)result;
		}

		public TextAngleType TextAngleType
		{
			get
			{
				AcDbMLeaderStyle.TextAngleType result = MLeader.acdbMLeaderGetTextAngleType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (TextAngleType)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetTextAngleType(base.UnmanagedObject, (AcDbMLeaderStyle.TextAngleType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public TextAlignmentType TextAlignmentType
		{
			get
			{
				AcDbMLeaderStyle.TextAlignmentType result = MLeader.acdbMLeaderGetTextAlignmentType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (TextAlignmentType)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetTextAlignmentType(base.UnmanagedObject, (AcDbMLeaderStyle.TextAlignmentType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Write-only, like the other Color properties; a null value fails on value.UnmanagedObject
		/// before the native call.
		/// </summary>
		public Color TextColor
		{
			[Category("Content")]
			set
			{
				IntPtr unmanagedPointer = base.UnmanagedObject;
				int num;
				IntPtr intPtr = value.UnmanagedObject;

				num = (int)MLeader.acdbMLeaderSetTextColor(unmanagedPointer, intPtr);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public double TextHeight
		{
			get
			{
				double result = MLeader.acdbMLeaderGetTextHeight(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetTextHeight(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public bool EnableFrameText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = MLeader.acdbMLeaderGetEnableFrameText(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Content")]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetEnableFrameText(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Write-only block color, set through the block's native color call with the same status
		/// check as the other setters.
		/// </summary>
		public Color BlockColor
		{
			[Category("Content")]
			set
			{
				IntPtr unmanagedPointer = base.UnmanagedObject;
				int num;
				IntPtr intPtr = value.UnmanagedObject;

				num = (int)MLeader.acdbMLeaderSetBlockColor(unmanagedPointer, intPtr);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public double BlockRotation
		{
			get
			{
				// BlockRotation is passed through as a raw double with no unit conversion or range
				// check here.
				double result = MLeader.acdbMLeaderGetBlockRotation(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetBlockRotation(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public BlockConnectionType BlockConnectionType
		{
			get
			{
				AcDbMLeaderStyle.BlockConnectionType result = MLeader.acdbMLeaderGetBlockConnectionType(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (BlockConnectionType)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetBlockConnectionType(base.UnmanagedObject, (AcDbMLeaderStyle.BlockConnectionType)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// U1 marshalling on both the getter return and the setter parameter keeps the bool one
		/// byte wide on the native side.
		/// </summary>
		public bool EnableAnnotationScale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = MLeader.acdbMLeaderGetEnableAnnotationScale(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Content")]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetEnableAnnotationScale(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns nothing, so whatever the native call produces can only reach the caller through
		/// the MLeaderStyle object passed in; a null style throws NullReferenceException before the
		/// native call.
		/// </summary>
		public void getOverridedMLeaderStyle(MLeaderStyle mleaderStyle)
		{
			IntPtr unmanagedPointer = base.UnmanagedObject;
			int num;
			IntPtr intPtr = mleaderStyle.UnmanagedObject;

			num = (int)MLeader.acdbMLeadergetOverridedMLeaderStyle(unmanagedPointer, intPtr);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetContextDataManager(IntPtr contextDataManager)
		{
			// The raw pointer is passed unchanged via ToPointer; nothing here copies, retains or
			// frees the object it points to.
			int num = (int)MLeader.acdbMLeaderSetContextData(base.UnmanagedObject, contextDataManager.ToPointer());
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public unsafe IntPtr getContextDataManager()
		{
			// The native pointer is wrapped in an IntPtr with no managed wrapper or ownership
			// attached, and it may be IntPtr.Zero.
			IntPtr result = new IntPtr(MLeader.acdbMLeaderGetContextData(base.UnmanagedObject));
			GC.KeepAlive(this);
			return result;
		}

		public unsafe MText MText
		{
			get
			{
				// The native pointer is wrapped with autoDelete set to true, so the returned MText
				// owns that native object and releases it when disposed. Each read yields a new
				// wrapper, or null when the native getter returns no object.
				IntPtr intPtr = new IntPtr(MLeader.acdbMLeaderGetMText(base.UnmanagedObject));
				MText result = intPtr == IntPtr.Zero ? null : new MText(intPtr, true);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Content")]
			set
			{
				// Hands the MText's native pointer to the native setter; a null value throws
				// NullReferenceException when its UnmanagedObject is read.
				IntPtr unmanagedPointer = base.UnmanagedObject;
				int num;
				IntPtr intPtr = value.UnmanagedObject;

				num = (int)MLeader.acdbMLeaderSetMText(unmanagedPointer, intPtr);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasContent()
		{
			// Reports the native validity check on the content as a one-byte-marshalled bool; no
			// status code is involved.
			bool result = MLeader.acdbMLeaderContentIsValid(base.UnmanagedObject);
			GC.KeepAlive(this);
			return result;
		}

		public void recomputeBreakPoints()
		{
			// Asks the native object to recompute its break points; a nonzero status is thrown as
			// for the setters.
			int num = (int)MLeader.acdbMLeaderRecomputeBreakPoints(base.UnmanagedObject);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public void PostMLeaderToDb(Database db)
		{
			IntPtr unmanagedPointer = base.UnmanagedObject;
			int num;
			// The database's native pointer is read before the call, so a null db fails with
			// NullReferenceException rather than a native status.
			IntPtr intPtr = db.UnmanagedObject;

			num = (int)MLeader.acdbMLeaderPostMLeaderToDb(unmanagedPointer, intPtr);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}

		public TextAttachmentDirection TextAttachmentDirection
		{
			get
			{
				// Converted by the same value casts as the other AcDbMLeaderStyle enums.
				AcDbMLeaderStyle.TextAttachmentDirection result = MLeader.acdbMLeaderGetTextAttachmentDirection(base.UnmanagedObject);
				GC.KeepAlive(this);
				return (TextAttachmentDirection)result;
			}
			[Category("Content")]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetTextAttachmentDirection(base.UnmanagedObject, (AcDbMLeaderStyle.TextAttachmentDirection)value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}

		public bool ExtendLeaderToText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// A bool getter with one-byte marshalling; the setter below reports native failure
				// through the usual status check.
				bool result = MLeader.acdbMLeaderGetExtendLeaderToText(base.UnmanagedObject);
				GC.KeepAlive(this);
				return result;
			}
			[Category("Leaders")]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				int num = (int)MLeader.acdbMLeaderSetExtendLeaderToText(base.UnmanagedObject, value);
				if (num != 0)
				{
					Interop.ThrowExceptionForErrorStatus(num);
				}
				GC.KeepAlive(this);
			}
		}
	}
}
