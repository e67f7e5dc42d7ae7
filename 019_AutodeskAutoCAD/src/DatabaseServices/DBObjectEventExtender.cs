/*
 * Bridges a native object reactor to managed events for a database object. OnAdd lazily allocates
 * and constructs one native reactor per extender, passing this instance to its constructor, and
 * registers it on the object's implementation; the pointer is kept in m_pReactor so later calls
 * reuse it. Each of the twelve events keeps its own multicast delegate field and accepts
 * subscribers only while Application.UIState is Exterior. When an event loses its last handler,
 * its remove accessor calls releaseReactor with a single-bit value unique to that event. The
 * raise_ methods invoke the matching delegate with exactly the arguments they are given.
 */
using System;
using Autodesk.AutoCAD.Runtime;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObjectEventExtender
    {
        /// <summary>
        /// Native reactor created by OnAdd. It is null until then, and its non-null value is what
        /// stops OnAdd from creating a second one.
        /// </summary>
        unsafe AcMgObjectReactor* m_pReactor;
        /// <summary>
        /// One multicast delegate per event below. A field is null whenever its event has no
        /// handlers, which is the condition each remove accessor tests before calling
        /// releaseReactor.
        /// </summary>
        EventHandler m_pCancelledEvent;
        ObjectEventHandler m_pCopiedEvent;
        ObjectErasedEventHandler m_pErasedEvent;
        EventHandler m_pGoodbyeEvent;
        EventHandler m_pOpenedForModifyEvent;
        EventHandler m_pModifiedEvent;
        ObjectEventHandler m_pSubObjectModifiedEvent;
        EventHandler m_pModifyUndoneEvent;
        EventHandler m_pModifiedXDataEvent;
        EventHandler m_pUnappendedEvent;
        EventHandler m_pReappendedEvent;
        ObjectClosedEventHandler m_pObjectClosedEvent;

        /// <summary>
        /// Attaches the native reactor to o only the first time a reactor is created. Once
        /// m_pReactor is set, later calls skip straight to the KeepAlive, so another object passed
        /// in is not given a reactor by this method.
        /// </summary>
        public unsafe void OnAdd(DBObject o)
        {
            if (m_pReactor == null)
            {
                unsafe
                {
                    AcMgObjectReactor* pNewReactor = null;
                    // Raw 24-byte block for the native reactor. The same size is passed to delete
                    // in the cleanup path, so allocation and release match.
                    AcMgObjectReactor* pReactor = (AcMgObjectReactor*)Evvanix.@new(24ul);
                    // Stays false if ConstructReactor throws, which makes the finally block free
                    // the raw block instead of leaking it. On success, ownership of the block
                    // passes to m_pReactor.
                    bool constructed = false;
                    try
                    {
                        if (pReactor != null)
                        {
                            pNewReactor = Evvanix.ConstructReactor(pReactor, this);
                        }
                        else
                        {
                            // An allocation that returned null leaves pNewReactor null, and that
                            // null is what gets stored and handed to AddReactor below.
                            pNewReactor = null;
                        }
                        constructed = true;
                    }
                    finally
                    {
                        if (!constructed)
                        {
                            Evvanix.delete((void*)pReactor, 24ul);
                        }
                    }
                    // Stored before registration, so the pointer is recorded even if AddReactor
                    // throws.
                    m_pReactor = pNewReactor;
                    Evvanix.AddReactor(o.GetImpObj(), (AcDbObjectReactor*)pNewReactor);
                }
            }
            // Keeps this instance reachable until the native calls above have finished, since the
            // reactor was constructed with a reference to it.
            GC.KeepAlive(this);
        }

        public event EventHandler Cancelled
        {
            add
            {
                // Subscriptions made in any other UI state are dropped silently: no exception is
                // thrown and the handler is never called.
                if (Application.UIState == UIState.Exterior)
                {
                    m_pCancelledEvent = (EventHandler)Delegate.Combine(m_pCancelledEvent, value);
                }
            }
            remove
            {
                // Removal runs regardless of UI state. Delegate.Remove returns null when the last
                // handler goes or when the list was already null, so removing a handler that was
                // never added to an empty event also reaches releaseReactor.
                Delegate pDelegate = Delegate.Remove(m_pCancelledEvent, value);
                m_pCancelledEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x1 is this event's bit. The values double in declaration order, ending at
                    // 0x800 for ObjectClosed, so the twelve bits never overlap.
                    releaseReactor(0x1);
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Cancelled(object A_0, EventArgs A_1)
        {
            // Copying to a local first means a handler removed on another thread between the null
            // test and the call cannot turn the invocation into a null dereference.
            EventHandler handler = m_pCancelledEvent;
            if (handler != null)
            {
                // All subscribed handlers run in subscription order. If one throws, the rest are
                // skipped and the exception leaves this method before KeepAlive runs.
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event ObjectEventHandler Copied
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    // Copied, like Erased, SubObjectModified and ObjectClosed, uses a typed
                    // argument class, but the subscription rule is the same Exterior-only check.
                    m_pCopiedEvent = (ObjectEventHandler)Delegate.Combine(m_pCopiedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pCopiedEvent, value);
                m_pCopiedEvent = (ObjectEventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x2 is the second bit, following Cancelled's 0x1.
                    releaseReactor(0x2);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Copied(object A_0, ObjectEventArgs A_1)
        {
            // Same snapshot-then-invoke pattern as raise_Cancelled. A_1 is passed through
            // unchanged, so the caller supplies the ObjectEventArgs.
            ObjectEventHandler handler = m_pCopiedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event ObjectErasedEventHandler Erased
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pErasedEvent = (ObjectErasedEventHandler)Delegate.Combine(m_pErasedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pErasedEvent, value);
                m_pErasedEvent = (ObjectErasedEventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x4 = 1 << 2, the third event in declaration order.
                    releaseReactor(0x4);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Erased(object A_0, ObjectErasedEventArgs A_1)
        {
            ObjectErasedEventHandler handler = m_pErasedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler Goodbye
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pGoodbyeEvent = (EventHandler)Delegate.Combine(m_pGoodbyeEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pGoodbyeEvent, value);
                m_pGoodbyeEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x8 = 1 << 3, the fourth event.
                    releaseReactor(0x8);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Goodbye(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pGoodbyeEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler OpenedForModify
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pOpenedForModifyEvent = (EventHandler)Delegate.Combine(m_pOpenedForModifyEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pOpenedForModifyEvent, value);
                m_pOpenedForModifyEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x10 = 16, bit 4.
                    releaseReactor(0x10);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OpenedForModify(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pOpenedForModifyEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler Modified
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pModifiedEvent = (EventHandler)Delegate.Combine(m_pModifiedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pModifiedEvent, value);
                m_pModifiedEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x20 = 32, so Modified, the sixth event, uses bit 5.
                    releaseReactor(0x20);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Modified(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pModifiedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event ObjectEventHandler SubObjectModified
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pSubObjectModifiedEvent = (ObjectEventHandler)Delegate.Combine(m_pSubObjectModifiedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pSubObjectModifiedEvent, value);
                m_pSubObjectModifiedEvent = (ObjectEventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x40, bit 6.
                    releaseReactor(0x40);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_SubObjectModified(object A_0, ObjectEventArgs A_1)
        {
            ObjectEventHandler handler = m_pSubObjectModifiedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler ModifyUndone
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pModifyUndoneEvent = (EventHandler)Delegate.Combine(m_pModifyUndoneEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pModifyUndoneEvent, value);
                m_pModifyUndoneEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x80, bit 7.
                    releaseReactor(0x80);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_ModifyUndone(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pModifyUndoneEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler ModifiedXData
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pModifiedXDataEvent = (EventHandler)Delegate.Combine(m_pModifiedXDataEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pModifiedXDataEvent, value);
                m_pModifiedXDataEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x100 = 256, bit 8, the first of these values that no longer fits in a byte.
                    releaseReactor(0x100);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_ModifiedXData(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pModifiedXDataEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler Unappended
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pUnappendedEvent = (EventHandler)Delegate.Combine(m_pUnappendedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pUnappendedEvent, value);
                m_pUnappendedEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x200, bit 9.
                    releaseReactor(0x200);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Unappended(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pUnappendedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event EventHandler Reappended
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pReappendedEvent = (EventHandler)Delegate.Combine(m_pReappendedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pReappendedEvent, value);
                m_pReappendedEvent = (EventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x400, bit 10.
                    releaseReactor(0x400);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_Reappended(object A_0, EventArgs A_1)
        {
            EventHandler handler = m_pReappendedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
        public event ObjectClosedEventHandler ObjectClosed
        {
            add
            {
                if (Application.UIState == UIState.Exterior)
                {
                    m_pObjectClosedEvent = (ObjectClosedEventHandler)Delegate.Combine(m_pObjectClosedEvent, value);
                }
            }
            remove
            {
                Delegate pDelegate = Delegate.Remove(m_pObjectClosedEvent, value);
                m_pObjectClosedEvent = (ObjectClosedEventHandler)pDelegate;
                if (pDelegate == null)
                {
                    // 0x800 = 2048, bit 11, the highest of the twelve; OR-ing all twelve values
                    // gives 0xFFF.
                    releaseReactor(0x800);
                }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_ObjectClosed(object A_0, ObjectClosedEventArgs A_1)
        {
            // When no handler is subscribed, this method, like the other raise_ methods, does
            // nothing but the KeepAlive.
            ObjectClosedEventHandler handler = m_pObjectClosedEvent;
            if (handler != null)
            {
                handler.Invoke(A_0, A_1);
            }
            GC.KeepAlive(this);
        }
    }
}
