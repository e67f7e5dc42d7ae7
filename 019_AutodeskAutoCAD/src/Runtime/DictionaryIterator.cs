/*
 * Exposes a native dictionary iterator as an IDictionaryEnumerator, building Entry from the Key
 * and Value properties.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>
	/// Implements new Iterator
	/// </summary>
	[Wrapper("AcRxDictionaryIterator")] 
	internal partial class DictionaryIterator : RXObject, IDictionaryEnumerator
	{
		bool m_bBeforeFirst=true;
		internal DictionaryIterator(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		internal unsafe  AcRxDictionaryIterator* GetImpObj()
		{
			// GC.KeepAlive keeps this wrapper reachable until the pointer has been read, so
			// finalization cannot free the native object mid-call.
			void* pointer=this.UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return (AcRxDictionaryIterator*)pointer;
		}
		public virtual void Reset()
		{
			// Reset always throws, so restarting needs a new iterator.
			throw new InvalidOperationException();
		}
		public virtual DictionaryEntry Entry
		{
			get
			{
				DictionaryEntry de=new DictionaryEntry(Key,Value);
				GC.KeepAlive(this);
				return de;
			}
		}
	}
}
