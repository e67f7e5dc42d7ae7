/*
 * An immutable object number compared and hashed by its 64-bit value alone.
 */
using System;
using System.Globalization;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The database-unique, persistent number of an object; shown in hexadecimal.</summary>
    [Wrapper("AcDbHandle")]
    public struct Handle : IEquatable<Handle>
    {
        private readonly long m_value;

        public Handle(long value)
        {
            m_value = value;
        }

        public long Value
        {
            get { return m_value; }
        }

        public bool Equals(Handle other) => m_value == other.m_value;

        public override bool Equals(object obj) => obj is Handle && Equals((Handle)obj);

        public override int GetHashCode() => m_value.GetHashCode();

        /// <summary>
        /// The operators compare raw values just as Equals does, so the default handle equals new
        /// Handle(0).
        /// </summary>
        public static bool operator ==(Handle a, Handle b) => a.m_value == b.m_value;

        public static bool operator !=(Handle a, Handle b) => a.m_value != b.m_value;

        /// <summary>
        /// Upper-case hexadecimal with no prefix or padding, independent of culture: a value of 255
        /// prints as "FF", and 0 as "0".
        /// </summary>
        public override string ToString() => m_value.ToString("X", CultureInfo.InvariantCulture);
    }
}
