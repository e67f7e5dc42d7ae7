/*
 * Translates visual style names between language-independent reserved strings and their localized
 * forms by scanning a fixed table of ten reserved enum values. ConvertToLocal and ConvertToGlobal
 * run the same linear ordinal search in opposite directions and set the converted flag only on a
 * match. GetSpecialValues lists the language-independent forms. The table is built on first access
 * and then shared by all three.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Provides the special values (strings formatted between percentage signs)
    // for the visual style name that represent language independent visual style names, and vice versa.
    public class DBVisualStyleNameConverter : ISpecialValueConverter
    {
        /// <summary>
        /// Maps a language-independent reserved name to its localized form by checking each table
        /// entry in order; the first match wins, and o is not used.
        /// </summary>
        public virtual string ConvertToLocal(object o, string value, ref bool converted)
        {
            converted = false;
            // Null and empty input both return an empty string, with converted left false.
            if (string.IsNullOrEmpty(value))
                return "";
            foreach (ReservedStringEnumType item in ReservedEnums)
            {
                string item2 = Utilities.GetReservedString(item, false);
                if (string.CompareOrdinal(value, item2) == 0)
                {
                    converted = true;
                    return Utilities.GetReservedString(item, true);
                }
            }
            // Without a match the value passes through unchanged, so ordinary style names survive.
            return value;
        }

        /// <summary>
        /// Maps a localized name back to its language-independent form; an unmatched value, such as
        /// a user's own style name, is returned unchanged.
        /// </summary>
        public virtual string ConvertToGlobal(object o, string value, ref bool converted)
        {
            converted = false;
            if (string.IsNullOrEmpty(value))
                return "";
            foreach (ReservedStringEnumType item in ReservedEnums)
            {
                string item2 = Utilities.GetReservedString(item, true);
                // The comparison is exact and case-sensitive, so a name differing only in case is
                // not mapped back.
                if (string.CompareOrdinal(value, item2) == 0)
                {
                    converted = true;
                    return Utilities.GetReservedString(item, false);
                }
            }
            return value;
        }

        /// <summary>
        /// Builds a new array on each call, in table order, holding each entry's
        /// language-independent form.
        /// </summary>
        public virtual string[] GetSpecialValues()
        {
            string[] array = new string[ReservedEnums.Length];
            ReservedStringEnumType[] enums = ReservedEnums;
            for (int i = 0; i < enums.Length; i++)
            {
                array[i] = Utilities.GetReservedString(enums[i], false);
            }
            return array;
        }

        private static ReservedStringEnumType[] ReservedEnums
        {
            get
            {
                // Filled on first access and cached in m_enums, so later calls reuse the same
                // array.
                if (m_enums == null)
                {
                    m_enums = new ReservedStringEnumType[10]
                    {
                        ReservedStringEnumType.VS2DWireframe,
                        ReservedStringEnumType.VS3DHidden,
                        ReservedStringEnumType.VS3DWireframe,
                        ReservedStringEnumType.VSConceptual,
                        ReservedStringEnumType.VSRealistic,
                        ReservedStringEnumType.VSShadesOfGray,
                        ReservedStringEnumType.VSSketchy,
                        ReservedStringEnumType.VSXRay,
                        ReservedStringEnumType.VSShadedWithEdges,
                        ReservedStringEnumType.VSShaded
                    };
                }
                return m_enums;
            }
        }
        private static ReservedStringEnumType[] m_enums = null;
    }

}
