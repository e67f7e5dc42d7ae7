/*
 * Owns a DeserializingResourceReader and disposes it when Dispose is called; get and
 * op_MemberSelection both return the held reader without giving up ownership.
 */
using System;
using System.Resources.Extensions;

namespace msclr
{	
	class AutoHandle : IDisposable
	{
		DeserializingResourceReader m_handle;
		public AutoHandle(DeserializingResourceReader _ptr) { m_handle = _ptr; }
		public DeserializingResourceReader get() { return m_handle; }
		public DeserializingResourceReader op_MemberSelection() { return m_handle; }
		private void ReleaseHandle() { if (m_handle!=null) { DeserializingResourceReader handle = m_handle; if (handle != null) ((IDisposable)handle).Dispose(); } GC.KeepAlive(this); }
		private bool valid() { return m_handle != null;}
		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose releases the reader; Dispose(false) leaves it alone.
			if (disposing)
				ReleaseHandle();
		}

		public void Dispose() 
		{ 
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		} 
	}
}
