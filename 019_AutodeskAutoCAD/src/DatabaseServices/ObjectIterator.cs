/*
 * Adapts a native object iterator to IEnumerator. The first MoveNext only tests the current
 * position; every later call invokes abfp and then tests. Reset always throws, so the iteration
 * cannot be restarted.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	[global::Autodesk.AutoCAD.Runtime.Wrapper("AcDbObjectIterator")]
	internal sealed partial class ObjectIterator : global::Autodesk.AutoCAD.Runtime.RXObject, global::System.Collections.IEnumerator
	{
		#region Internal members
		internal unsafe global::AcDbObjectIterator* GetImpObj()
		{
			return (global::AcDbObjectIterator*)base.GetImpObj();
		}

		#endregion

		/// <summary>
		/// Lets the first MoveNext skip the abfp call, so the iterator's starting element is
		/// reported before any step is taken.
		/// </summary>
		bool m_bBeforeFirst = true;
		internal ObjectIterator(global::System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{}

		public unsafe bool MoveNext()
		{
			if (m_bBeforeFirst)
			{
				m_bBeforeFirst = false;
			}
			else
			{
				global::Module1.abfp(GetImpObj(), false, true);
			}
			bool ret_val = !global::Module1.abfo(GetImpObj());
			global::System.GC.KeepAlive(this);
			return ret_val;
		}

		public void Reset()
		{
			throw new global::System.InvalidOperationException();
		}


	}
}
