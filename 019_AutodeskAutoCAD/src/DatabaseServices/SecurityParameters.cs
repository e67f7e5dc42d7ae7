/*
 * Holds the settings for a security operation as a mutable class with value equality: password,
 * provider, subject, issuer, serial number, comment, time server, actions, algorithm and key
 * length. The main constructor sets all eleven fields, and each property reads or writes one of
 * them. The two unsigned fields are exposed as int through casts. Equality compares every value,
 * with strings compared ordinally, and ToString lists all eleven values in one parenthesized
 * string.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{

    [Wrapper("SecurityParams")]
    public sealed class SecurityParameters
    {
        private string m_password;
        private string m_providerName;
        private string m_subject;
        private string m_issuer;
        private string m_serialNumber;
        private string m_comment;
        private string m_timeServer;
        private SecurityActions m_actions;
        private SecurityAlgorithm m_algorithm;
        /// <summary>
        /// Stored unsigned but exposed as int by KeyLength. In an unchecked context the casts
        /// round-trip, so setting -1 stores 4294967295 and reads back as -1.
        /// </summary>
        private uint m_keyLength;
        /// <summary>
        /// Uses the same int/uint casting as m_keyLength, through ProviderType.
        /// </summary>
        private uint m_providerType;

        public SecurityParameters(
                string         password,
                string         providerName,
                string         subject,
                string         issuer,
                string         serialNumber,
                string         comment,
                string         timeServer,
                SecurityActions actions,
                SecurityAlgorithm algorithm,
                uint keyLength,
                uint providerType)
        {
            m_password = password;
            m_providerName = providerName;
            m_subject = subject;
            m_issuer = issuer;
            m_serialNumber = serialNumber;
            m_comment = comment;
            m_timeServer = timeServer;
            m_actions = actions;
            m_algorithm = algorithm;
            m_keyLength = keyLength;
            m_providerType = providerType;
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any call in source fails to compile. If it is
        /// reached another way, it leaves the strings null and the numbers and enums at zero.
        /// </summary>
        [Obsolete("Use other overloads.", true)]
        public SecurityParameters()
        {
        }

        public SecurityActions Action
        {
            get
            {
                return m_actions;
            }
            set
            {
                m_actions = value;
            }
        }

        public string Password
        {
            get
            {
                return m_password;
            }
            set
            { 
                m_password = value;
            }
        }

        public int ProviderType
        {
            get
            {
                return (int)m_providerType;
            }
            set
            {
                m_providerType = (uint)value;
            }
        }

        public string ProviderName
        {
            get
            {
                return m_providerName;
            }
            set
            {
                m_providerName = value;
            }
        }

        public SecurityAlgorithm Algorithm
        {
            get
            {
                return m_algorithm;
            }
            set
            {
                m_algorithm = value;
            }
        }

        public int KeyLength
        {
            get
            {
                return (int)m_keyLength;
            }
            set
            {
                m_keyLength = (uint)value;
            }
        }

        public string Subject
        {
            get
            {
                return m_subject;
            }
            set
            {
                m_subject = value;
            }
        }

        public string Issuer
        {
            get
            {
                return m_issuer;
            }
            set
            {
                m_issuer = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return m_serialNumber;
            }
            set
            {
                m_serialNumber = value;
            }
        }

        public string Comment
        {
            get
            {
                return m_comment;
            }
            set
            {
                m_comment = value;
            }
        }

        public string TimeServer
        {
            get
            {
                return m_timeServer;
            }
            set
            {
                m_timeServer = value;
            }
        }
 
        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(
            object obj)
        {
            // The as operator yields null both for a null argument and for any other type, so both
            // cases return false rather than throwing.
            SecurityParameters that = obj as SecurityParameters;
            if (that == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // Delegates to the overloaded == below, which compares all eleven values.
            return (this == that);
        }
 
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(
            SecurityParameters a, 
            SecurityParameters b)
        {
            return !(a == b);
        }
 
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(
            SecurityParameters a, 
            SecurityParameters b)
        {
            // Handle the case when both are null
            if (Object.ReferenceEquals(a, null))
            {
                // ReferenceEquals is used instead of == null because == here would call this
                // operator again and never return.
                return (Object.ReferenceEquals(b, null));
            }
            // Handle the case when 'a' is not null but 'b' is
            if (Object.ReferenceEquals(b, null))
            {
                return false;
            }
            // Ordinal comparison treats two null strings as equal and a null versus an empty
            // string as different. The int properties compare exactly as the stored uint fields
            // would, so the casts lose nothing here.
            return !(string.CompareOrdinal(a.Password, b.Password) != 0 || 
                    string.CompareOrdinal(a.ProviderName, b.ProviderName) != 0 ||
                    string.CompareOrdinal(a.Subject, b.Subject) != 0 ||
                    string.CompareOrdinal(a.Issuer, b.Issuer) != 0 ||
                    string.CompareOrdinal(a.SerialNumber, b.SerialNumber) != 0 ||
                    string.CompareOrdinal(a.Comment, b.Comment) != 0 ||
                    string.CompareOrdinal(a.TimeServer, b.TimeServer) != 0 ||
                    a.Action != b.Action ||
                    a.Algorithm != b.Algorithm ||
                    a.KeyLength != b.KeyLength ||
                    a.ProviderType != b.ProviderType);
        }
 
        public sealed override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public sealed override string ToString()
        {
            // A null provider makes string.Format use the current culture.
            string s = ToString(null);
            GC.KeepAlive(this);
            return s;
        }

        public string ToString(
            IFormatProvider provider)
        {
            // The last two items come from the uint fields rather than the int properties, so a
            // KeyLength set to -1 prints 4294967295 while the property returns -1. Null strings
            // print as empty, and the password is the first item.
            string s = string.Format(provider,
                                 "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10})",
                                 Password,
                                 ProviderName,
                                 Subject,
                                 Issuer,
                                 SerialNumber,
                                 Comment,
                                 TimeServer,
                                 Action,
                                 Algorithm,
                                 m_keyLength,
                                 m_providerType);
            GC.KeepAlive(this);
            return s;
        }
    }
}
