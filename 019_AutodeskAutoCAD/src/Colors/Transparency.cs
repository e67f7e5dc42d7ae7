/*
 * Wraps one packed int copied straight out of native memory. Equality, hashing and text output all
 * work on that single int, so two instances are equal exactly when their ints match.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Colors
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AcCmTransparency")]
    public struct Transparency
    {
        internal int mWhole;

        internal unsafe Transparency(IntPtr unmanagedObjPtr)
        {
            // Copies the int at the pointer, so the pointer must be non-null and address at least
            // four readable bytes.
            int* source = (int*)unmanagedObjPtr.ToPointer();
            mWhole = *source;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (!(obj is Transparency))
            {
                return false;
            }
            Transparency other = (Transparency)obj;
            return mWhole == other.mWhole;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Transparency a, Transparency b)
        {
            return a.mWhole != b.mWhole;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Transparency a, Transparency b)
        {
            return a.mWhole == b.mWhole;
        }

        public override int GetHashCode()
        {
            return mWhole;
        }

        public override string ToString()
        {
            return ToString((IFormatProvider)null);
        }

        public string ToString(IFormatProvider provider)
        {
            // A stored 5 prints as (5); a null provider falls back to the current culture.
            return string.Format(provider, "({0})", mWhole);
        }
    }
}
