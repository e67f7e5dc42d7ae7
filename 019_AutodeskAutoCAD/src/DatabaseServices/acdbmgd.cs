/*
 * Wraps native database objects, symbol table records and a symbol table iterator in managed
 * classes, and adds a string converter for colors. Most members follow one pattern: GetImpObj
 * turns the wrapper's handle into a native pointer, a NativeMethods function does the work, a
 * nonzero status goes to Interop.ThrowExceptionForErrorStatus, and GC.KeepAlive(this) keeps the
 * wrapper reachable until the native call is done. DBObject events go through a
 * DBObjectEventExtender per ObjectId, which GetEventExtender finds or creates in a static map of
 * weak references. The enumerator starts the native iterator in its constructor and holds back the
 * first step, so the first MoveNext reports the first record. Defining DEBUG makes the
 * Debug.WriteLine call in WarnNotDisposed compile in, because System.Diagnostics.Debug methods are
 * conditional on that symbol.
 */
#define DEBUG

namespace Autodesk.AutoCAD.DatabaseServices {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.GraphicsInterface;
    using Autodesk.AutoCAD.Runtime;

    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<DBObject>)), Wrapper("AcDbObject")]
    public abstract partial class DBObject : Autodesk.AutoCAD.GraphicsInterface.Drawable {
        /// <summary>
        /// Shared by every DBObject wrapper and keyed by ObjectId, so two wrapper instances with
        /// the same Id get the same extender. It is created on the first subscription that asks for
        /// creation. Weak references let an extender be collected, and GetEventExtender replaces an
        /// entry that is no longer alive.
        /// </summary>
        private static Dictionary<ObjectId, WeakReference> s_map;
        private EventHandler m_pCancelledEvent;
        private ObjectEventHandler m_pCopiedEvent;
        private ObjectErasedEventHandler m_pErasedEvent;
        private EventHandler m_pGoodbyeEvent;
        private EventHandler m_pOpenedForModifyEvent;
        private EventHandler m_pModifiedEvent;
        private ObjectEventHandler m_pSubObjectModifiedEvent;
        private EventHandler m_pModifyUndoneEvent;
        private EventHandler m_pModifiedXDataEvent;
        private EventHandler m_pUnappendedEvent;
        private EventHandler m_pReappendedEvent;
        private ObjectClosedEventHandler m_pObjectClosedEvent;
        
        /// <summary>
        /// Reads UnmanagedObject and reinterprets it as an AcDbObject pointer. The KeepAlive here
        /// only covers this method, so each caller that goes on to use the pointer calls
        /// GC.KeepAlive(this) again after its own native call.
        /// </summary>
        internal unsafe AcDbObject* GetImpObj() {
            IntPtr pointer = this.UnmanagedObject;
            void* impObj = pointer.ToPointer();
            GC.KeepAlive(this);
            return (AcDbObject*) impObj;
        }
        
        /// <summary>
        /// Passes the native pointer and the autoDelete flag unchanged to the Drawable base, which
        /// owns the handle from then on.
        /// </summary>
        protected internal DBObject(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {
        }
        
        /// <summary>
        /// Casts the object pointer to AcGiDrawable* because the native query is defined on
        /// drawables. The unsigned flags come back as an int with the bit pattern kept, so a set
        /// high bit shows as a negative number.
        /// </summary>
        protected internal override unsafe int SubViewportDrawLogicalFlags(ViewportDraw vd) {
            AcDbObject* impObj = this.GetImpObj();
            AcGiViewportDraw* viewportDraw = vd.GetImpObj();
            uint flags = NativeMethods.DrawableViewportDrawLogicalFlags((AcGiDrawable*) impObj, viewportDraw);
            GC.KeepAlive(this);
            return (int) flags;
        }
        
        /// <summary>
        /// Runs only on the finalizer path of Dispose, that is, when a wrapper was collected
        /// without an explicit Dispose. The message names the runtime type and uses the invariant
        /// culture so it does not change with locale.
        /// </summary>
        private void WarnNotDisposed() {
            string message = string.Format(CultureInfo.InvariantCulture, "Forgot to call Dispose? ({0})", this.GetType().ToString());
            System.Diagnostics.Debug.WriteLine("DisposableWrapper", message);
            GC.KeepAlive(this);
        }
        
        private void ReleaseManagedResources() {
        }
        
        /// <summary>
        /// Each read builds a new Database wrapper around the native owner pointer. autoDelete is
        /// false, so the returned wrapper is not flagged to delete the native database it refers
        /// to.
        /// </summary>
        public unsafe Database Database {
            get {
                IntPtr pointer = new IntPtr((void*) NativeMethods.ObjectDatabase(this.GetImpObj()));
                Database database = Database.Create(pointer, false);
                GC.KeepAlive(this);
                return database;
            }
        }
        
        /// <summary>
        /// If the status is nonzero the method throws and the trailing KeepAlive is skipped. That
        /// is harmless, because the wrapper is still in use by the throwing call.
        /// </summary>
        public unsafe void CreateExtensionDictionary() {
            int status = (int) NativeMethods.ObjectCreateExtensionDictionary(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same status handling as CreateExtensionDictionary; any nonzero native status becomes a
        /// managed exception.
        /// </summary>
        public unsafe void ReleaseExtensionDictionary() {
            int status = (int) NativeMethods.ObjectReleaseExtensionDictionary(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Changes the native open mode in place without replacing the wrapper. The write-related
        /// properties below read the resulting state.
        /// </summary>
        public unsafe void UpgradeOpen() {
            int status = (int) NativeMethods.ObjectUpgradeOpen(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// The reverse of UpgradeOpen, with the same rule that a nonzero status throws.
        /// </summary>
        public unsafe void DowngradeOpen() {
            int status = (int) NativeMethods.ObjectDowngradeOpen(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// wasWritable is passed through unchanged; the native side decides what it means for the
        /// downgrade.
        /// </summary>
        public unsafe void DowngradeToNotify([MarshalAs(UnmanagedType.U1)] bool wasWritable) {
            int status = (int) NativeMethods.ObjectDowngradeToNotify(this.GetImpObj(), wasWritable);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        [Obsolete("Use Transaction instead")]
        public unsafe void Cancel() {
            // If the native call fails, the exception leaves before Detach, so the wrapper stays
            // attached to its native object.
            int status = (int) NativeMethods.ObjectCancel(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            // Detach runs only after a successful native cancel and unlinks the wrapper from the
            // object it just gave up.
            this.Detach();
        }
        
        [Obsolete("Use Transaction instead")]
        public unsafe void Close() {
            // Same order as Cancel: close natively first, then Detach only on success.
            int status = (int) NativeMethods.ObjectClose(this.GetImpObj());
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            this.Detach();
        }
        
        [Obsolete("Use Transaction instead")]
        public unsafe void CloseAndPage([MarshalAs(UnmanagedType.U1)] bool onlyWhenClean) {
            // onlyWhenClean is passed straight to native code; Detach follows only when the status
            // is zero.
            int status = (int) NativeMethods.ObjectCloseAndPage(this.GetImpObj(), onlyWhenClean);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            this.Detach();
        }
        
        public void Erase() {
            // The parameterless form always passes true.
            this.Erase(true);
        }
        
        public unsafe void Erase([MarshalAs(UnmanagedType.U1)] bool erasing) {
            // The erasing flag goes unchanged to native code; only a nonzero status is turned into
            // an exception.
            int status = (int) NativeMethods.ObjectErase(this.GetImpObj(), erasing);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe void HandOverTo([CallerMustClose] DBObject newPointer, [MarshalAs(UnmanagedType.U1)] bool keepXData, [MarshalAs(UnmanagedType.U1)] bool keepExtensionDictionary) {
            AcDbObject* impObj = this.GetImpObj();
            AcDbObject* newImpObj = newPointer.GetImpObj();
            // The status is kept typed, so that one specific non-error outcome can be checked
            // before the generic zero test.
            Acad.ErrorStatus status = NativeMethods.ObjectHandOverTo(impObj, newImpObj, keepXData, keepExtensionDictionary);
            // eObjectToBeDeleted is not treated as a failure. The wrapper sets AutoDelete, so
            // disposing it will delete the native object it still points to. Any other nonzero
            // status throws.
            if (status == Acad.ErrorStatus.eObjectToBeDeleted) {
                this.AutoDelete = true;
            } else if ((int) status != 0) {
                Interop.ThrowExceptionForErrorStatus((int) status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe void DwgIn(DwgFiler filer) {
            AcDbObject* impObj = this.GetImpObj();
            AcDbDwgFiler* filerObj = filer.GetImpObj();
            // The filer's native pointer is taken from its own wrapper; the object reads its data
            // through that filer.
            int status = (int) NativeMethods.ObjectDwgIn(impObj, filerObj);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe void DwgOut(DwgFiler filer) {
            AcDbObject* impObj = this.GetImpObj();
            AcDbDwgFiler* filerObj = filer.GetImpObj();
            // Mirror of DwgIn, with the object writing into the filer.
            int status = (int) NativeMethods.ObjectDwgOut(impObj, filerObj);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe void DxfIn(DxfFiler filer) {
            AcDbObject* impObj = this.GetImpObj();
            AcDbDxfFiler* filerObj = filer.GetImpObj();
            int status = (int) NativeMethods.ObjectDxfIn(impObj, filerObj);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe void DxfOut(DxfFiler filer) {
            AcDbObject* impObj = this.GetImpObj();
            AcDbDxfFiler* filerObj = filer.GetImpObj();
            // Unlike DxfIn, this passes two fixed extra arguments, true and 0L, to native code;
            // callers cannot change them.
            int status = (int) NativeMethods.ObjectDxfOut(impObj, filerObj, true, 0L);
            if (status != 0) {
                Interop.ThrowExceptionForErrorStatus(status);
            }
            GC.KeepAlive(this);
        }
        
        public unsafe bool IsEraseStatusToggled {
            // Like every bool getter here, the native result is marshalled as a single byte (U1),
            // and KeepAlive runs before the value is returned.
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsEraseStatusToggled(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsErased {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsErased(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Reports the native object's current open state, which UpgradeOpen and DowngradeOpen
        /// change.
        /// </summary>
        public unsafe bool IsReadEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsReadEnabled(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsWriteEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsWriteEnabled(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsNotifyEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsNotifyEnabled(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Read through the same native-query pattern as the other state flags; nothing is cached
        /// on the managed side.
        /// </summary>
        public unsafe bool IsModified {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsModified(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsModifiedXData {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsModifiedXData(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsModifiedGraphics {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsModifiedGraphics(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsNewObject {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsNewObject(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsNotifying {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsNotifying(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsUndoing {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsUndoing(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsCancelling {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsCancelling(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool IsReallyClosing {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsReallyClosing(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Queried live from native code each time.
        /// </summary>
        public unsafe bool IsTransactionResident {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsTransactionResident(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [Category("Misc")]
        public unsafe bool IsAProxy {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsAProxy(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Passes the flag through and checks no status, so this call never throws from a native
        /// error code.
        /// </summary>
        public unsafe void DisableUndoRecording([MarshalAs(UnmanagedType.U1)] bool disable) {
            NativeMethods.ObjectDisableUndoRecording(this.GetImpObj(), disable);
            GC.KeepAlive(this);
        }
        
        public unsafe DwgFiler UndoFiler {
            get {
                // A null native filer gives a null result rather than an exception.
                AcDbDwgFiler* filerObj = NativeMethods.ObjectUndoFiler(this.GetImpObj());
                if (filerObj != null) {
                    IntPtr pointer = new IntPtr((void*) filerObj);
                    // Wrapped with autoDelete false, so disposing the returned filer is not set up
                    // to delete the native filer.
                    ImpDwgFiler filer = new ImpDwgFiler(pointer, false);
                    GC.KeepAlive(this);
                    return filer;
                }
                GC.KeepAlive(this);
                return null;
            }
        }
        
        [Obsolete("Use GetTransientReactors() instead.")]
        public List<RXObject> GetReactors() {
            // Forwards to GetTransientReactors and returns its list unchanged.
            return this.GetTransientReactors();
        }
        
        public unsafe void SetObjectIdsInFlux() {
            // Like DisableUndoRecording, this ignores any native status.
            NativeMethods.ObjectSetObjectIdsInFlux(this.GetImpObj());
            GC.KeepAlive(this);
        }
        
        public unsafe bool IsObjectIdsInFlux {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectIsObjectIdsInFlux(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe bool HasSaveVersionOverride {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectHasSaveVersionOverride(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                // The setter passes the value through and, like the getter, checks no status.
                NativeMethods.ObjectSetHasSaveVersionOverride(this.GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }
        
        public ObjectId GetField() {
            // Uses the property name "TEXT" as the default for the overload that takes a name.
            return this.GetField("TEXT");
        }
        
        public ObjectId SetField([CallerMustClose] Field field) {
            // Same "TEXT" default as GetField; the field's closing stays with the caller, as the
            // attribute marks.
            return this.SetField("TEXT", field);
        }
        [Category("Misc")]
        public unsafe bool HasFields {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.ObjectHasFields(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public ObjectId RemoveField() {
            // Same "TEXT" default, so these three calls all act on one named field slot.
            return this.RemoveField("TEXT");
        }
        
        /// <summary>
        /// Finds or creates the extender shared by all wrappers with this Id. If there is a live
        /// entry, it returns that extender whatever create says. If there is no entry or it has
        /// been collected, create true stores a new extender over the old entry, and create false
        /// returns null. Example: the first add on Id X creates the map and extender E1; a second
        /// add finds E1 alive; after E1 is collected, the next add stores a new E2, while a remove
        /// returns null and does nothing.
        /// </summary>
        public DBObjectEventExtender GetEventExtender([MarshalAs(UnmanagedType.U1)] bool create) {
            DBObjectEventExtender extender = null;
            WeakReference reference = null;
            // Short-circuit order matters: the map may still be null, and a dead entry must not be
            // used.
            if ((s_map != null) && s_map.TryGetValue(this.Id, out reference) && reference.IsAlive) {
                extender = (DBObjectEventExtender) reference.Target;
            } else if (create) {
                if (s_map == null) {
                    s_map = new Dictionary<ObjectId, WeakReference>();
                }
                extender = new DBObjectEventExtender();
                WeakReference reference2 = new WeakReference(extender);
                s_map[this.Id] = reference2;
            }
            GC.KeepAlive(this);
            return extender;
        }
        
        public event EventHandler Cancelled {
            add {
                // Adding always creates the extender if needed. OnAdd(this) runs before the
                // handler is attached, so the extender can bind to this object first.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Cancelled += value;
                GC.KeepAlive(this);
            }
            remove {
                // Removing never creates an extender. Unsubscribing from an object that never
                // subscribed, or whose extender was collected, is a no-op. The handler is detached
                // before OnRemove is told.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Cancelled -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event ObjectEventHandler Copied {
            add {
                // Same add pattern as Cancelled: get or create the extender, OnAdd, then attach.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Copied += value;
                GC.KeepAlive(this);
            }
            remove {
                // Same remove pattern: look up without creating, detach, then OnRemove.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Copied -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event ObjectErasedEventHandler Erased {
            add {
                // Same pattern; only the delegate type differs, and it is whatever Erased carries.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Erased += value;
                GC.KeepAlive(this);
            }
            remove {
                // A missing extender means there is nothing to detach.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Erased -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler Goodbye {
            add {
                // Same get-or-create, OnAdd, attach order as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Goodbye += value;
                GC.KeepAlive(this);
            }
            remove {
                // Lookup only, so a stray remove does not allocate the map or an extender.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Goodbye -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler OpenedForModify {
            add {
                // Same add order; the handler is stored on the shared extender, not on this
                // wrapper.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.OpenedForModify += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.OpenedForModify -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler Modified {
            add {
                // Because the extender is keyed by Id, a handler added through one wrapper also
                // belongs to other wrappers of the same object.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Modified += value;
                GC.KeepAlive(this);
            }
            remove {
                // Same lookup-only removal as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Modified -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event ObjectEventHandler SubObjectModified {
            add {
                // Same pattern, using ObjectEventHandler like Copied.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.SubObjectModified += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.SubObjectModified -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler ModifyUndone {
            add {
                // Same add order as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.ModifyUndone += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.ModifyUndone -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler ModifiedXData {
            add {
                // Same add order as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.ModifiedXData += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.ModifiedXData -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler Unappended {
            add {
                // Same add order as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Unappended += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Unappended -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event EventHandler Reappended {
            add {
                // Same add order as the other events.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.Reappended += value;
                GC.KeepAlive(this);
            }
            remove {
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.Reappended -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        public event ObjectClosedEventHandler ObjectClosed {
            add {
                // Same add order as the other events, with the ObjectClosedEventHandler type.
                DBObjectEventExtender extender = this.GetEventExtender(true);
                extender.OnAdd(this);
                extender.ObjectClosed += value;
                GC.KeepAlive(this);
            }
            remove {
                // Same lookup-only removal; OnRemove follows the detach.
                DBObjectEventExtender extender = this.GetEventExtender(false);
                if (extender != null) {
                    extender.ObjectClosed -= value;
                    extender.OnRemove(this);
                }
            }

        }
        
        /// <summary>
        /// On an explicit Dispose, managed cleanup runs first, and base.Dispose(true) sits in
        /// finally so the native release still happens if that cleanup throws. On the finalizer
        /// path, only the not-disposed warning runs before base.Dispose(false).
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.ReleaseManagedResources();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.WarnNotDisposed();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    [Wrapper("AcDbSymbolTableRecord")]
    public abstract partial class SymbolTableRecord : DBObject {
        
        /// <summary>
        /// Hides the base method with a narrower pointer type. It relies on the wrapped native
        /// object being a symbol table record and does not check this.
        /// </summary>
        internal new unsafe AcDbSymbolTableRecord* GetImpObj() {
            return (AcDbSymbolTableRecord*) base.GetImpObj();
        }
        
        /// <summary>
        /// The pointer and autoDelete flag go unchanged to the DBObject constructor.
        /// </summary>
        protected internal SymbolTableRecord(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
        
        /// <summary>
        /// Uses the record-typed pointer from the hiding GetImpObj above.
        /// </summary>
        public unsafe bool IsDependent {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.SymbolTableRecordIsDependent(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Queried live from native code on each read.
        /// </summary>
        public unsafe bool IsResolved {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool result = NativeMethods.SymbolTableRecordIsResolved(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    [Wrapper("AcDbSymbolTableIterator")]
    public partial class SymbolTableEnumerator : DisposableWrapper, System.Collections.IEnumerator {
        /// <summary>
        /// True after Start or Reset until the first MoveNext, so that call checks the position
        /// Start produced instead of stepping past it.
        /// </summary>
        private bool m_bBeforeFirst;
        /// <summary>
        /// Kept from the constructor so that Step and Reset use the same filter for deleted records
        /// as the first Start.
        /// </summary>
        private bool m_skipDeleted;
        
        internal unsafe AcDbSymbolTableIterator* GetImpObj() {
            IntPtr pointer = this.UnmanagedObject;
            void* impObj = pointer.ToPointer();
            GC.KeepAlive(this);
            return (AcDbSymbolTableIterator*) impObj;
        }
        
        /// <summary>
        /// Starts the native iterator at once. If Start throws, started stays false and the finally
        /// block disposes the base wrapper, so the native iterator is released before the exception
        /// reaches the caller, who never gets the object.
        /// </summary>
        internal unsafe SymbolTableEnumerator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, [MarshalAs(UnmanagedType.U1)] bool skipDeleted) : base(unmanagedPointer, autoDelete) {
            m_skipDeleted = skipDeleted;
            bool started = false;
            try {
                NativeMethods.SymbolTableIteratorStart(this.GetImpObj(), true, skipDeleted);
                m_bBeforeFirst = true;
                started = true;
            } finally {
                if (!started) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// The non-generic interface returns the class's typed Current, boxed as object.
        /// </summary>
        object System.Collections.IEnumerator.Current {
            get {
                return this.Current;
            }
        }
        
        /// <summary>
        /// Traced on a table with two records: the first call clears the flag and returns true on
        /// the first record, the second steps and returns true, the third steps and returns false.
        /// On an empty table, the first call returns false without stepping.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool MoveNext() {
            if (m_bBeforeFirst) {
                m_bBeforeFirst = false;
            } else {
                NativeMethods.SymbolTableIteratorStep(this.GetImpObj(), true, m_skipDeleted);
            }
            bool hasCurrent = !NativeMethods.SymbolTableIteratorDone(this.GetImpObj());
            GC.KeepAlive(this);
            return hasCurrent;
        }
        
        /// <summary>
        /// Sets the flag and restarts the iterator with the same skip setting, so the next MoveNext
        /// acts as the first one again.
        /// </summary>
        public virtual unsafe void Reset() {
            m_bBeforeFirst = true;
            NativeMethods.SymbolTableIteratorStart(this.GetImpObj(), true, m_skipDeleted);
            GC.KeepAlive(this);
        }
    }
}

namespace Autodesk.AutoCAD.Colors {
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.DatabaseServices;

    /// <summary>
    /// Type converter for Color; the shown members handle the string direction and fall back to the
    /// base TypeConverter for any other type.
    /// </summary>
    public class ColorConverter : System.ComponentModel.TypeConverter {
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string)) {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        
        /// <summary>
        /// A value that is not a Color makes the cast throw. ByAci with the invariant culture gives
        /// the index digits, for example "1". ByAci with any other culture falls through to
        /// Color.ToString(culture). A non-ACI color with both names gives "Book$Name". Any other
        /// color uses Color.ToString(culture).
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                Color color = (Color) value;
                if (color.IsByAci) {
                    if (culture == CultureInfo.InvariantCulture) {
                        return color.ColorIndex.ToString(culture);
                    }
                } else if (color.HasColorName && color.HasBookName) {
                    return string.Format(culture, "{0}${1}", color.BookName, color.ColorName);
                }
                return ((Color) value).ToString(culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
