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
        private IntPtr m_id;

        internal ObjectId(IntPtr id)
        {
            m_id = id;
        }

        public static ObjectId Null
        {
            get { return new ObjectId(); }
        }

        public bool IsNull
        {
            get { return m_id == IntPtr.Zero; }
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
