using System;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ProviderFramework.Currency.Objects
{
    /// <summary>
    /// Represents a piece of navigational state (in the form of a &quot;breadcumb bar&quot;)
    /// </summary>
    public class Breadcrumb : IBreadcrumb
    {
        /// <summary>
        /// Construct an instance of this class.
        /// </summary>
        public Breadcrumb(string uniqueID, string shortName, string longName, object tag)
        { 
            UniqueID = uniqueID;
            ShortName = shortName;
            LongName = longName;
            Tag = tag;
        }

        /// <summary>
        /// Gets unique ID for this bread crumb
        /// </summary>
        public string UniqueID { get; private set; }

        /// <summary>
        /// Gets short display name for this bread crumb
        /// </summary>
        public string ShortName { get; private set; }

        /// <summary>
        /// Gets long display name for this bread crumb
        /// </summary>
        public string LongName { get; private set; }
  
        /// <summary>
        /// Gets custom object instance
        /// </summary>
        public object Tag { get; private set; }

        /// <summary>
        /// Tag is left out of equality, so crumbs that differ only in Tag compare equal.
        /// </summary>
        private bool Equalsinternal(object obj)
        {
            if (obj == null)
                return false;
            
            // An exact type match is required, so a subclass instance never equals a plain
            // Breadcrumb, even with the same names.
            if (this.GetType() != obj.GetType())
                return false;

            Breadcrumb castObj = (Breadcrumb)obj;

            // compare parameters that contribute to uniqueness of bread crumb
            return UniqueID.Equals(castObj.UniqueID) && ShortName.Equals(castObj.ShortName) && LongName.Equals(castObj.LongName);
        }

        #region IBreadcrumb implementation
	    
        /// <summary>
        /// Clone this instance
        /// </summary>
        public object Clone()
        {
            // This is a shallow copy: the clone shares the same Tag object rather than a copy of
            // it.
            return new Breadcrumb(UniqueID, ShortName, LongName, Tag);
        }

        /// <summary>
        /// Are two instances equal,
        /// </summary>
        /// <param name="other">
        /// Instance to compare against
        /// </param>
        /// <returns>
        /// true if is equal; false otherwise
        /// </returns>
        public bool Equals(IBreadcrumb other)
        {
            // Any other IBreadcrumb implementation fails the exact type check and yields false.
            return Equalsinternal(other);
        }

        /// <summary>
        /// Follows the UniqueID that Equals compares, so equal crumbs hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return UniqueID == null ? 0 : UniqueID.GetHashCode();
        }

        #endregion
    }
}
