/*
 * Wraps a native surface trim info object. Each property passes straight through to a native call.
 * The tool body id can only be set, not read. The owned native object is freed with
 * Module1.delete.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbSurfaceTrimInfo")]
	[TypeDescriptionProvider(typeof(TypeDescriptionProvider<SurfaceTrimInfo>))]
	public class SurfaceTrimInfo : DisposableWrapper
	{
		/// <summary>
		/// Values are cast directly to and from the native enum, so these numbers must stay as they
		/// are: InsideTool 0, OutsideTool 1.
		/// </summary>
		public enum TrimRelation
		{
			OutsideTool = 1,
			InsideTool = 0
		}

		internal unsafe AcDbSurfaceTrimInfo* GetImpObj()
		{
			nint unmanagedObject = base.UnmanagedObject;
			void* result = (void*)unmanagedObject;
			GC.KeepAlive(this);
			return (AcDbSurfaceTrimInfo*)result;
		}

		internal protected SurfaceTrimInfo(nint unmanagedObjPtr, bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		protected override unsafe void DeleteUnmanagedObject()
		{
			nint unmanagedObject = base.UnmanagedObject;
			// Deletes the native object with a size argument of 0 and calls no other native
			// cleanup first.
			Module1.delete((void*)unmanagedObject, 0ul);
			GC.KeepAlive(this);
		}

		public unsafe bool IsCurve
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.aetg(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe CompoundObjectId ToolBodyId
		{
			set
			{
				Module1.aete(GetImpObj(), value.GetImpObj());
				// Keeps the CompoundObjectId wrapper, and with it its native object, reachable
				// until the native setter has returned.
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		public unsafe TrimRelation Relation
		{
			get
			{
				AcDbSurfaceTrimInfo.TrimRelation result = Module1.aetd(GetImpObj());
				GC.KeepAlive(this);
				return (TrimRelation)result;
			}
			set
			{
				// The enum's integer is passed through unchanged, so only 0 and 1 match named
				// members.
				Module1.aetc(GetImpObj(), (AcDbSurfaceTrimInfo.TrimRelation)value);
				GC.KeepAlive(this);
			}
		}
	}
}
