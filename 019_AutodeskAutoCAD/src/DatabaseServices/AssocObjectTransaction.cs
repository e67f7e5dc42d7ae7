/*
 * Tracks the associative object (a dependency, dependency body, action or action body) that is
 * being evaluated, along with a list of native pointers that it frees when disposed explicitly.
 * Each constructor stores its argument as a DBObject and starts an empty pointer list.
 * Dispose(true) walks that list and, for each non-null entry, calls a native routine and then
 * deletes the entry. A call with disposing false frees nothing.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbAssocObjectPointer")]
	[TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocObjectTransaction>))]
	public class AssocObjectTransaction : IDisposable
	{
		/// <summary>
		/// Native objects owned by this instance. ReleasePointers releases each one and removes it
		/// from the list.
		/// </summary>
		private readonly List<IntPtr> m_IntPtrs;

		private DBObject m_ObjectBeingEvaluated;

		public AssocObjectTransaction(AssocDependencyBody dependencyBodyBeingEvaluated)
		{
			m_IntPtrs = new List<nint>();
			m_ObjectBeingEvaluated = dependencyBodyBeingEvaluated;
		}

		public AssocObjectTransaction(AssocDependency dependencyBeingEvaluated)
		{
			m_IntPtrs = new List<nint>();
			m_ObjectBeingEvaluated = dependencyBeingEvaluated;
		}

		public AssocObjectTransaction(AssocActionBody actionBodyBeingEvaluated)
		{
			m_IntPtrs = new List<nint>();
			m_ObjectBeingEvaluated = actionBodyBeingEvaluated;
		}

		public AssocObjectTransaction(AssocAction actionBeingEvaluated)
		{
			m_IntPtrs = new List<nint>();
			m_ObjectBeingEvaluated = actionBeingEvaluated;
		}

		private unsafe void ReleasePointers()
		{
			// Walks from the last index down, so each RemoveAt removes the current tail without
			// shifting unvisited entries. With a count of 3 it visits 2, 1, 0 and leaves the list
			// empty.
			int num = m_IntPtrs.Count - 1;
			if (num >= 0)
			{
				do
				{
					aoz* ptr = (aoz*)m_IntPtrs[num].ToPointer();
					// Null entries are skipped but still removed from the list.
					if (ptr != null)
					{
						Module1.vbd(ptr);
						Module1.delete((void*)ptr, 112ul);
					}
					m_IntPtrs.RemoveAt(num);
					num--;
				}
				while (num >= 0);
			}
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
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal releases the pointers.
			if (disposing)
			{
				ReleasePointers();
			}
		}
		//
		// Summary:
		//     Disposes all resources used by this object.
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
