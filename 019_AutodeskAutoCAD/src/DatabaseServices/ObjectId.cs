using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The id of an object in a database. It holds the native id, a pointer-sized value that the
    /// native core hands out and is passed to it by address; the null id is zero.
    /// </summary>
    [Wrapper("AcDbObjectId")]
    [StructLayout(LayoutKind.Sequential)]
    public struct ObjectId : IEquatable<ObjectId>
    {
        internal IntPtr m_id;

        public ObjectId(IntPtr id)
        {
            m_id = id;
        }

        /// <summary>The native id.</summary>
        public IntPtr OldIdPtr
        {
            get { return m_id; }
        }

        public static ObjectId Null
        {
            get { return new ObjectId(); }
        }

        public bool IsNull
        {
            get { return m_id == IntPtr.Zero; }
        }

        /// <summary>True for an id that stands for an object of a live database, erased or not.</summary>
        public bool IsValid
        {
            get { return !IsNull && NativeMethods.ObjectIdIsValid(m_id); }
        }

        public bool IsErased
        {
            get { return !IsNull && NativeMethods.ObjectIdIsErased(m_id); }
        }

        public Handle Handle
        {
            get { return new Handle(IsNull ? 0 : NativeMethods.ObjectIdHandle(m_id)); }
        }

        /// <summary>The database the object belongs to; null for the null id.</summary>
        public Database Database
        {
            get { return IsNull ? null : Database.Create(NativeMethods.ObjectIdDatabase(m_id), false); }
        }

        /// <summary>The runtime class of the object, without opening it.</summary>
        public RXClass ObjectClass
        {
            get { return IsNull ? null : new RXClass(NativeMethods.ObjectIdClassName(m_id)); }
        }

        /// <summary>
        /// Opens the object outside any transaction; the caller closes it (Close or Dispose).
        /// </summary>
        [Obsolete("Use Transaction instead")]
        public DBObject Open(OpenMode mode)
        {
            return Open(mode, false, false);
        }

        [Obsolete("Use Transaction instead")]
        public DBObject Open(OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer)
        {
            IntPtr obj;
            int status = NativeMethods.ObjectIdOpen(m_id, mode, openErased, out obj);
            if (status != 0)
                Runtime.Interop.ThrowExceptionForErrorStatus(status);
            return (DBObject)RXObject.Create(obj, false);
        }

        /// <summary>Opens the object and gives the native object itself (no wrapper).</summary>
        internal IntPtr OpenWorker(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            IntPtr obj;
            int status = NativeMethods.ObjectIdOpen(m_id, mode, openErased, out obj);
            if (status != 0)
                Runtime.Interop.ThrowExceptionForErrorStatus(status);
            return obj;
        }

        public override string ToString()
        {
            return ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ToString(IFormatProvider provider)
        {
            return "(" + m_id.ToInt64().ToString(provider) + ")";
        }

        public bool Equals(ObjectId other)
        {
            return m_id == other.m_id;
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && Equals((ObjectId)obj);
        }

        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.m_id == b.m_id;
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return a.m_id != b.m_id;
        }
    }
}
