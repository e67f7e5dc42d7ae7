/*
 * Relays module load and unload notifications from the native dynamic linker to managed events.
 * Each of the six events keeps its own delegate field. Adding the first handler calls addEvent
 * with that event's mask bit, and removing the last one calls removeEvent, so a native mask bit is
 * requested only while the event has subscribers. The internal Fire methods raise an event with
 * this linker as sender, and invoke its delegate only when it holds handlers.
 */
using System;
using System.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
	/// <summary>
	/// Wrapper for ObjectARX AcRxDynamicLinker class
	/// </summary>
	[Wrapper("AcRxDynamicLinker")]
	public sealed partial class DynamicLinker : RXObject
	{
		/// <summary>
		/// One multicast delegate per event. A null field means nobody is listening, and that null
		/// test decides when the native mask bit is added or removed.
		/// </summary>
		private ModuleLoadingEventHandler m_pModuleLoading;
		private ModuleLoadedEventHandler m_pModuleLoaded;
		private ModuleLoadAbortedEventHandler m_pModuleLoadAborted;
		private ModuleUnloadingEventHandler m_pModuleUnloading;
		private ModuleUnloadedEventHandler m_pModuleUnloaded;
		private ModuleUnloadAbortedEventHandler m_pModuleUnloadAborted;
		/// <summary>
		/// Native reactor pointer; it is null right after construction.
		/// </summary>
		private unsafe AcMgDynamicLinkerReactor* m_reactor;
		#region Object Model Specific Methods

		internal unsafe AcRxDynamicLinker* GetImpObj() { return (AcRxDynamicLinker*)UnmanagedObject.ToPointer(); }

		internal unsafe DynamicLinker(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
			m_reactor = null;
		}



		#endregion


		#region AcRxDynamicLinker Events

		/// <summary>
		///  ModuleLoading event occurs before a module is loaded.
		/// </summary>
		public event ModuleLoadingEventHandler ModuleLoading
		{
			add
			{
				// The null check runs before the handler is added, so addEvent is called only for
				// the first subscriber. Adding the same handler twice makes it run twice, and two
				// removals are needed before the mask is dropped.
				if (m_pModuleLoading == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoading);

				m_pModuleLoading += value;
				// Keeps the wrapper reachable until the subscription, including any native
				// addEvent call, has finished.
				GC.KeepAlive(this);
			}
			remove
			{
				// Delegate subtraction removes one occurrence of the handler. Only when no
				// handlers remain does the field become null and removeEvent get called.
				m_pModuleLoading -= value;
				if (m_pModuleLoading == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoading);
			}
		}

		/// <summary>
		///  ModuleLoaded event occurs after a module is loaded.
		/// </summary>
		public event ModuleLoadedEventHandler ModuleLoaded
		{
			add
			{
				// Same first-subscriber rule as ModuleLoading, here with the kModuleLoaded bit.
				if (m_pModuleLoaded == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoaded);
				m_pModuleLoaded += value;
				GC.KeepAlive(this);
			}
			remove
			{
				m_pModuleLoaded -= value;
				if (m_pModuleLoaded == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoaded);
			}
		}

		/// <summary>
		///  ModuleLoadAborted event occurs if selected module can't be loaded.
		/// </summary>
		public event ModuleLoadAbortedEventHandler ModuleLoadAborted
		{
			add
			{
				// Same first-subscriber rule, keyed to kModuleLoadAborted.
				if (m_pModuleLoadAborted == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoadAborted);
				m_pModuleLoadAborted += value;
				GC.KeepAlive(this);
			}
			remove
			{
				m_pModuleLoadAborted -= value;
				if (m_pModuleLoadAborted == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleLoadAborted);
			}
		}

		/// <summary>
		///  ModuleUnloading event before a module is unloaded.
		/// </summary>
		public event ModuleUnloadingEventHandler ModuleUnloading
		{
			add
			{
				// Same first-subscriber rule, keyed to kModuleUnloading.
				if (m_pModuleUnloading == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloading);
				m_pModuleUnloading += value;
				GC.KeepAlive(this);
			}
			remove
			{
				m_pModuleUnloading -= value;
				if (m_pModuleUnloading == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloading);
			}
		}

		/// <summary>
		///  ModuleUnloaded event occurs after a module is unloaded.
		/// </summary>
		public event ModuleUnloadedEventHandler ModuleUnloaded
		{
			add
			{
				// Same first-subscriber rule, keyed to kModuleUnloaded.
				if (m_pModuleUnloaded == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloaded);
				m_pModuleUnloaded += value;
				GC.KeepAlive(this);
			}
			remove
			{
				m_pModuleUnloaded -= value;
				if (m_pModuleUnloaded == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloaded);
			}
		}

		/// <summary>
		/// ModuleUnloadAborted event occurs if selected module can't be unloaded.
		/// </summary>
		public event ModuleUnloadAbortedEventHandler ModuleUnloadAborted
		{
			add
			{
				// Same first-subscriber rule, keyed to kModuleUnloadAborted.
				if (m_pModuleUnloadAborted == null)
					addEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloadAborted);
				m_pModuleUnloadAborted += value;
				GC.KeepAlive(this);
			}
			remove
			{
				// Same last-subscriber rule as the other events: removeEvent is called once the
				// field is back to null.
				m_pModuleUnloadAborted -= value;
				if (m_pModuleUnloadAborted == null)
					removeEvent(AcMgDynamicLinkerReactor.EventMask.kModuleUnloadAborted);
			}
		}
		/// <summary>
		/// Invokes every ModuleLoading handler in order of addition. A handler that throws stops
		/// the rest, and the exception passes to the caller of this method.
		/// </summary>
		internal void FireModuleLoading(DynamicLinkerEventArgs e)
		{
			if (m_pModuleLoading != null)
				m_pModuleLoading(this, e);
		}
		internal void FireModuleLoaded(DynamicLinkerEventArgs e)
		{
			if (m_pModuleLoaded != null)
				m_pModuleLoaded(this, e);
		}
		internal void FireModuleLoadAborted(DynamicLinkerEventArgs e)
		{
			if (m_pModuleLoadAborted != null)
				m_pModuleLoadAborted(this, e);
		}
		/// <summary>
		/// Same pattern as the other Fire methods: with no handlers this does nothing.
		/// </summary>
		internal void FireModuleUnloading(DynamicLinkerEventArgs e)
		{
			if (m_pModuleUnloading != null)
				m_pModuleUnloading(this, e);
		}
		internal void FireModuleUnloaded(DynamicLinkerEventArgs e)
		{
			if (m_pModuleUnloaded != null)
				m_pModuleUnloaded(this, e);
		}
		internal void FireModuleUnloadAborted(DynamicLinkerEventArgs e)
		{
			if (m_pModuleUnloadAborted != null)
				m_pModuleUnloadAborted(this, e);
		}
		#endregion
	}
}
