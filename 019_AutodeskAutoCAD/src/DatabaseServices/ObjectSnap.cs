/*
 * Wraps native object-snap parameter blocks. ObjectSnapContext reads the picked entity, and
 * ObjectSnapInfo reads the snap point collection. Each reads a pointer from the first 64-bit slot
 * of the block it was given. AcRxClassDisposer deletes a native class through
 * Module1.deleteAcRxClass when it is disposed.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public sealed class ObjectSnapContext
	{
		private unsafe ObjectSnapContext_Params* m_pImp;

		internal unsafe ObjectSnapContext(ObjectSnapContext_Params* p)
		{
			m_pImp = p;
		}

		public unsafe Entity PickedObject
		{
			get
			{
				// The first 64-bit field of the block holds the entity pointer. It is wrapped with
				// autoDelete false, so the returned Entity does not delete the native object.
				Entity result = (Entity)RXObject.Create(new IntPtr(*(long*)m_pImp), autoDelete: false);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
	public sealed class ObjectSnapInfo
	{
		internal unsafe ObjectSnapInfo_Params* m_pImp;

		internal unsafe ObjectSnapInfo(ObjectSnapInfo_Params* p)
		{
			m_pImp = p;
		}

		//
		// Summary:
		//     Gets the collection of snapping points.
		public unsafe Point3dCollection SnapPoints
		{
			get
			{
				// Wrapped without ownership, so disposing the returned collection leaves the
				// native points alone.
				Point3dCollection result = new Point3dCollection(new IntPtr(*(long*)m_pImp), false);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}

internal class AcRxClassDisposer : IDisposable
{
	private unsafe AcRxClass* m_pClass;

	public unsafe AcRxClassDisposer(AcRxClass* p)
	{
		m_pClass = p;
	}

	private unsafe void ReleaseClass()
	{
		Module1.deleteAcRxClass(m_pClass);
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Disposes the resources used by the object.
	//
	// Parameters:
	//   disposing:
	//     True if disposing explicitly by calling Dispose.
	//     False if being disposed by the garbage collector.
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches call the same delete routine: directly when disposing, or through
		// ReleaseClass otherwise.
		if (disposing)
		{
			Module1.deleteAcRxClass(m_pClass);
			GC.KeepAlive(this);
			return;
		}
		ReleaseClass();
	}
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
