/*
 * A breadcrumb entry for a navigation path, holding an id, display text, tooltip, hit text, name
 * and an arbitrary tag, plus a position written by the owning navigator and a changeable indexing
 * flag. Equality compares only the text fields and the position. Two entries that differ in Id,
 * Tag or IsIndexing therefore still count as equal. Clone copies every field, so a copy with a
 * changed flag can replace its original without changing how it compares.
 */
using System;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ClientContract.ViewModels
{
    public class BreadcrumbData : IBreadcrumb, ICloneable, IEquatable<IBreadcrumb>
    {
        #region Constructor
        public BreadcrumbData(Guid id, string displayName, string tooltip, string hitText, string name, object tag)
        {
            Id          = id;
            DisplayName = displayName;
            ToolTip     = tooltip;
            HitText     = hitText;
            Name        = name;
            Tag         = tag;
            IsIndexing  = false;
        }
        /// <summary>
        /// Without a separate hit text, the display name doubles as the hit text; the shorter
        /// overload below also uses Guid.Empty as the id.
        /// </summary>
        public BreadcrumbData(Guid id, string displayName, string tooltip, string name, object tag) :this(id, displayName, tooltip, displayName, name, tag) {}
        public BreadcrumbData(string displayName, string tooltip, string name, object tag) : this(Guid.Empty, displayName, tooltip, displayName, name, tag) { }
        #endregion

        #region IBreadcrumb
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; private set; }
        public string ToolTip { get; private set; }
        public string HitText { get; private set; }
        /// <summary>
        /// Only this assembly can set it. The navigator writes the item's index here when
        /// appending, so position 0 marks the root.
        /// </summary>
        public int CollectionPos { get; internal set; }
        public bool IsRoot
        {
            get
            {
                return CollectionPos == 0;
            }
        }
        public bool IsIndexing { get; set; }
        public object Tag { get; private set; }
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;

            BreadcrumbData breadcrumbData = (BreadcrumbData)obj;

            // Id, Tag and IsIndexing are not compared. String.Equals on strings is ordinal and
            // case-sensitive.
            if (!Name.Equals(breadcrumbData.Name) ||
                !DisplayName.Equals(breadcrumbData.DisplayName) ||
                !ToolTip.Equals(breadcrumbData.ToolTip) ||
                !HitText.Equals(breadcrumbData.HitText) ||
                CollectionPos != breadcrumbData.CollectionPos
                )
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Hashing the lower-cased name stays consistent with Equals: equal items have
            // identical names and so equal lower-cased hashes.
            return Name.ToLower().GetHashCode();
        }

        public Object Clone()
        {
            return new BreadcrumbData(this.Id, this.DisplayName, this.ToolTip, this.HitText, this.Name, this.Tag) { IsIndexing = this.IsIndexing, CollectionPos = this.CollectionPos };
        }

        public string ShortName { get { return this.DisplayName; } }

        public string LongName { get { return this.ToolTip; } }

        public bool Equals(IBreadcrumb other)
        {
            return this.Equals((object)other);
        }
        #endregion
    }
}
