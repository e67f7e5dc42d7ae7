/*
 * Holds a set of summary properties as a value type that is read-only from outside, plus a mutable
 * builder that produces new values. The struct's eight strings and optional custom-property
 * dictionary are set only inside the assembly: either from a native summary object through
 * CopyFromUnmanagedObject, or by DatabaseSummaryInfoBuilder, whose setters write into a private
 * struct copy. ToDatabaseSummaryInfo merges entries added through the obsolete StringDictionary
 * into that dictionary and returns the struct. Equality compares every string ordinally and the
 * custom dictionaries entry by entry, and ToString renders every value in one parenthesized
 * string.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDatabaseSummaryInfo")]
    public partial struct DatabaseSummaryInfo
    {
        internal string m_title;
        internal string m_subject;
        internal string m_author;
        internal string m_keywords;
        internal string m_comments;
        internal string m_lastSavedBy;
        internal string m_revisionNumber;
        internal string m_hyperlinkBase;
        /// <summary>
        /// Stays null until the native copy, the builder's CustomPropertyTable or the legacy merge
        /// fills it. EqualCustom and CustomProperties treat null and an empty dictionary
        /// differently.
        /// </summary>
        internal Dictionary<string, string> m_custom;
 
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool EqualCustom(
            Dictionary<string, string> a, 
            Dictionary<string, string> b)
        {
            // XOR is true when exactly one side is null, so a null dictionary never equals an
            // empty one. Past this check, a null a means both are null.
            if (a == null ^ b == null)
            {
                return false;
            }
            if (a == null)
            {
                return true;
            }
            // Equal counts, plus every key of a found in b, means b cannot hold extra keys either.
            if (a.Count != b.Count)
            {
                return false;
            }
            foreach(KeyValuePair<string, string> pair in a)
            {
                if (!b.ContainsKey(pair.Key))
                {
                    return false;
                }
                // Values compare ordinally and case-sensitively, and two null values count as
                // equal. Key lookup uses b's own comparer.
                if (string.CompareOrdinal(b[pair.Key], pair.Value) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        // Creates a new DatabaseSummaryInfo based on the content of an
        // unmanaged AcDbDatabaseSummaryInfo object
        internal static DatabaseSummaryInfo CopyFromUnmanagedObject(
            IntPtr unmanagedPointer)
        {
            DatabaseSummaryInfo value = new DatabaseSummaryInfo(unmanagedPointer);
            return value;
        }

        public string Title
        {
            get
            {
                return m_title;
            }
        }

        public string Subject
        {
            get
            {
                return m_subject;
            }
        }

        public string Author
        {
            get
            {
                return m_author;
            }
        }

        public string Keywords
        {
            get
            {
                return m_keywords;
            }
        }

        public string Comments
        {
            get
            {
                return m_comments;
            }
        }

        public string LastSavedBy
        {
            get
            {
                return m_lastSavedBy;
            }
        }

        public string RevisionNumber
        {
            get
            {
		        return m_revisionNumber;
            }
        }

        public string HyperlinkBase
        {
            get
            {
                return m_hyperlinkBase;
            }
        }
	
        public IDictionaryEnumerator CustomProperties
        {
            get
            {
                // Returns null rather than an empty enumerator when no dictionary exists, so
                // callers must test for null. A value built after CustomPropertyTable was read
                // returns an enumerator even when it has no entries.
                if (m_custom == null)
                {
                    return null;
                }
				// The cast selects IDictionary.GetEnumerator, whose items are DictionaryEntry
				// objects, as IDictionaryEnumerator requires.
				return ((IDictionary)m_custom).GetEnumerator();
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(
            DatabaseSummaryInfo a,
            DatabaseSummaryInfo b)
        {
            return !(a == b);
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(
            DatabaseSummaryInfo a, 
            DatabaseSummaryInfo b)
        {
            // Ordinal comparison treats two nulls as equal but a null and an empty string as
            // different, so a null Title does not equal an empty Title. Custom properties are
            // compared last, through EqualCustom.
            return (string.CompareOrdinal(a.m_title, b.m_title) == 0 &&
                    string.CompareOrdinal(a.m_subject, b.m_subject) == 0 &&
                    string.CompareOrdinal(a.m_author, b.m_author) == 0 &&
                    string.CompareOrdinal(a.m_keywords, b.m_keywords) == 0 &&
                    string.CompareOrdinal(a.m_comments, b.m_comments) == 0 &&
                    string.CompareOrdinal(a.m_lastSavedBy, b.m_lastSavedBy) == 0 &&
                    string.CompareOrdinal(a.m_revisionNumber, b.m_revisionNumber) == 0 &&
                    string.CompareOrdinal(a.m_hyperlinkBase, b.m_hyperlinkBase) == 0 &&
                    EqualCustom(a.m_custom, b.m_custom));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return ToString(null);
        }

        public string ToString(
            IFormatProvider provider)
        {
            object[] args = {
                Title,
                Subject,
                Author,
                Keywords,
                Comments,
                LastSavedBy,
                RevisionNumber,
                HyperlinkBase };

            StringBuilder builder = new StringBuilder();
            // The format ends with an opening parenthesis, which the custom pairs and the final
            // "))" complete. With Title "T", every other string null and one custom pair a=b, the
            // result is "(T,,,,,,,((a,b)))". With no custom dictionary it is "(T,,,,,,,())",
            // because null strings format as empty.
            builder.AppendFormat(provider,
                                 "({0},{1},{2},{3},{4},{5},{6},{7}(",
                                 args);
			
			// One array is reused for every entry; AppendFormat reads it during the call, before
			// the next iteration overwrites it.
			object[] pair=new object[2];
			// The unbraced if guards the whole foreach, so a null dictionary adds no pairs. Pairs
			// follow the dictionary's enumeration order.
			if (m_custom!=null)
			foreach (KeyValuePair<string,string> entry in m_custom)
			{
				pair[0]=entry.Key;
				pair[1]=entry.Value;
                builder.AppendFormat(provider,
                                     "({0},{1})",
                                     pair);
			}
            builder.Append("))");

            return builder.ToString();
        }
    }

    /// <summary>
    /// Produces DatabaseSummaryInfo values by editing a private struct copy. Custom properties can
    /// be edited through CustomPropertyTable or the obsolete CustomProperties, but the latter are
    /// merged only when ToDatabaseSummaryInfo runs.
    /// </summary>
    public class DatabaseSummaryInfoBuilder
    {
        /// <summary>
        /// Because this is a struct copy, the string setters never change the value passed to the
        /// constructor. The custom dictionary is a shared reference, however, so edits through
        /// CustomPropertyTable also appear in that source value and in values already returned.
        /// </summary>
        private DatabaseSummaryInfo m_value;
        /// <summary>
        /// Created lazily by the obsolete CustomProperties getter and never cleared, so its entries
        /// are merged again on every ToDatabaseSummaryInfo call.
        /// </summary>
        private StringDictionary    m_legacy;

        // Initializes a builder by copying the values of an existing  
        // DatabaseSummaryInfo object.
        public DatabaseSummaryInfoBuilder(
            DatabaseSummaryInfo value)
        {
            m_value = value;
        }

        public DatabaseSummaryInfoBuilder()
        {
        }

        public string Title
        {
            get
            {
                return m_value.m_title;
            }
            set
            {
                m_value.m_title = value;
            }
        }

        public string Subject
        {
            get
            {
                return m_value.m_subject;
            }
            set
            {
                m_value.m_subject = value;
            }
        }

        public string Author
        {
            get
            {
                return m_value.m_author;
            }
            set
            {
                m_value.m_author = value;
            }
        }

        public string Keywords
        {
            get
            {
                return m_value.m_keywords;
            }
            set
            {
                m_value.m_keywords = value;
            }
        }

        public string Comments
        {
            get
            {
                return m_value.m_comments;
            }
            set
            {
                m_value.m_comments = value;
            }
        }

        public string LastSavedBy
        {
            get
            {
                return m_value.m_lastSavedBy;
            }
            set
            {
                m_value.m_lastSavedBy = value;
            }
        }

        public string RevisionNumber
        {
            get
            {
		        return m_value.m_revisionNumber;
            }
            set
            {
                m_value.m_revisionNumber = value;
            }
        }

        public string HyperlinkBase
        {
            get
            {
                return m_value.m_hyperlinkBase;
            }
            set
            {
                m_value.m_hyperlinkBase = value;
            }
        }
		
        [Obsolete("Use CustomPropertyTable instead")]
        public StringDictionary CustomProperties
        {
            get
            {
                if (m_legacy == null)
                {
                    m_legacy = new StringDictionary();
                }
                return m_legacy;
            }
        }
		
        public IDictionary CustomPropertyTable
        {
            get
            {
                // Creating the dictionary on first access lets callers add entries directly. As a
                // result, the built value carries a non-null, possibly empty, dictionary, which
                // EqualCustom treats as different from a null one.
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }
                return m_value.m_custom;
            }
        }

        public DatabaseSummaryInfo ToDatabaseSummaryInfo()
        {
            // With no legacy dictionary, m_custom is left as it is and may still be null.
            if (m_legacy != null)
            {
                if (m_value.m_custom == null)
                {
                    m_value.m_custom = new Dictionary<string, string>();
                }
                // The enumerator is disposed in finally only if it implements IDisposable, which
                // the non-generic IEnumerator does not require.
                var legacy = m_legacy.GetEnumerator();
                try
                {
                    while (legacy.MoveNext())
                    {
                        DictionaryEntry entry = (DictionaryEntry)legacy.Current;
                        // StringDictionary stores keys lowercased, so merged keys arrive in
                        // lowercase. A key that already exists takes the legacy value.
                        m_value.m_custom[(string)entry.Key] = (string)entry.Value;
                    }
                } 
                finally
                {
                    if (legacy is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }

            GC.KeepAlive(this);
            // Returns a struct copy whose custom dictionary is the same object this builder keeps
            // editing.
            return m_value;
        }
    }
}
