using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The members of DBObject that the native half holds: its id, handle and owner, its fields
    /// and its transient reactors.
    /// </summary>
    public abstract partial class DBObject
    {
        /// <summary>The status of the last native call that failed in a constructor; 0 (eOk) when none.</summary>
        internal int LastKnownUnmanagedErrorCode { get; set; }

        /// <summary>The id of the object; the null id until it is added to a database.</summary>
        public unsafe ObjectId ObjectId
        {
            get
            {
                ObjectId id = new ObjectId(NativeMethods.ObjectId(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }

        public ObjectId Id
        {
            get { return ObjectId; }
        }

        public Handle Handle
        {
            get { return ObjectId.Handle; }
        }

        /// <summary>The id of the object that owns this one: its table, block or dictionary.</summary>
        public unsafe ObjectId OwnerId
        {
            get
            {
                ObjectId id = new ObjectId(NativeMethods.ObjectOwnerId(GetImpObj()));
                GC.KeepAlive(this);
                return id;
            }
        }

        /// <summary>A value of the native object, by name; missing when it was never set.</summary>
        private protected unsafe T ObjectGet<T>(string key, T missing)
        {
            T value = NativeMethods.ObjectGet(GetImpObj(), key, missing);
            GC.KeepAlive(this);
            return value;
        }

        private protected unsafe void ObjectSet(string key, object value)
        {
            int status = NativeMethods.ObjectSet(GetImpObj(), key, value);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }

        public unsafe List<RXObject> GetTransientReactors()
        {
            var reactors = new List<RXObject>();
            foreach (IntPtr reactor in NativeMethods.ObjectTransientReactors(GetImpObj()))
                reactors.Add(RXObject.Create(reactor, false));
            GC.KeepAlive(this);
            return reactors;
        }

        /// <summary>The id of the field stored under propertyName; the null id when there is none.</summary>
        public unsafe ObjectId GetField(string propertyName)
        {
            ObjectId id = new ObjectId(NativeMethods.ObjectGetField(GetImpObj(), propertyName));
            GC.KeepAlive(this);
            return id;
        }

        /// <summary>Stores the field under propertyName; the field joins the object's database.</summary>
        public unsafe ObjectId SetField(string propertyName, Field field)
        {
            IntPtr stub;
            int status = NativeMethods.ObjectSetField(GetImpObj(), propertyName, field.GetImpObj(), out stub);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
            return new ObjectId(stub);
        }

        /// <summary>Takes the field off propertyName and gives back its id.</summary>
        public unsafe ObjectId RemoveField(string propertyName)
        {
            ObjectId id = GetField(propertyName);
            int status = NativeMethods.ObjectRemoveField(GetImpObj(), propertyName);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
            return id;
        }
    }
}
