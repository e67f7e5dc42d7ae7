/*
 * Holds a three-part version number (major, minor, schema), built from integers or parsed from
 * dotted text, and compares versions by value. Equals and == both match all three parts. The
 * ordering operators are all built from > and ==, where > compares the parts in order of
 * precedence.
 */
using System;
namespace Connect.Client.Service
{
    public class Version
    {
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int SchemaVersion { get; set; }

        public Version(int majorVersion, int minorVersion, int schemaVersion)
        {
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            SchemaVersion = schemaVersion;
        }

        public Version(string versionStr)
        {
            // Missing parts stay 0, so "2" becomes 2.0.0, and any part after the third is ignored;
            // a non-numeric part makes Int32.Parse throw.
            string[] parts = versionStr.Split('.');
            for (int index = 0; index < parts.Length; index++)
            {
                if (index == 0) MajorVersion = Int32.Parse(parts[index]);
                else if (index == 1) MinorVersion = Int32.Parse(parts[index]);
                else if (index == 2) SchemaVersion = Int32.Parse(parts[index]);
            }
        }

        public override int GetHashCode()
        {
            // Equal versions always produce equal hashes, for example 1.2.3 gives 100 + 20 + 3 =
            // 123.
            return MajorVersion * 100 + MinorVersion * 10 + SchemaVersion;
        }

        public override bool Equals(object obj)
        {
            var rightSide = obj as Version;
            if (rightSide == null) return false;
            return this.MajorVersion == rightSide.MajorVersion
                   && this.MinorVersion == rightSide.MinorVersion
                   && this.SchemaVersion == rightSide.SchemaVersion;
        }

        #region Operator Overloads
        public static bool operator ==(Version x, Version y)
        {
            // This also covers both operands being null, which count as equal.
            if (object.ReferenceEquals(x, y)) return true;
            if ((object)x == null || (object)y == null) return false;
            return x.MajorVersion == y.MajorVersion && x.MinorVersion == y.MinorVersion && x.SchemaVersion == y.SchemaVersion;
        }

        public static bool operator !=(Version x, Version y)
        {
            return !(x == y);
        }

        public static bool operator >(Version x, Version y)
        {
            // Minor is checked only when the majors tie, and schema only when the minors also tie;
            // 1.5.0 > 1.4.9 is decided at minor. Both operands must be non-null.
            if (x.MajorVersion > y.MajorVersion) return true;
            if (x.MajorVersion < y.MajorVersion) return false;
            if (x.MinorVersion > y.MinorVersion) return true;
            if (x.MinorVersion < y.MinorVersion) return false;
            if (x.SchemaVersion > y.SchemaVersion) return true;
            if (x.SchemaVersion < y.SchemaVersion) return false;
            return false;
        }

        public static bool operator <(Version x, Version y)
        {
            // Less-than means neither greater nor equal, so 1.4.9 < 1.5.0 holds.
            return !(x > y) && x != y;
        }

        public static bool operator >=(Version x, Version y)
        {
            return x > y || x == y;
        }

        public static bool operator <=(Version x, Version y)
        {
            return x < y || x == y;
        }
        #endregion

        public override string ToString()
        {
            return $"{MajorVersion}.{MinorVersion}.{SchemaVersion}";
        }
    }
}
