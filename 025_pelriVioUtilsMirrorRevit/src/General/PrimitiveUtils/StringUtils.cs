using System;

namespace pelriVio.UtilsMirror.General.PrimitiveUtils
{
    public static class StringUtils
    {
        /// <summary>
        /// True when both strings are equal ignoring case (ordinal), or both are null.
        /// </summary>
        public static bool equalsNoCase( String a, String b )
        {
            return String.Equals( a, b, StringComparison.OrdinalIgnoreCase );
        }
    }
}
