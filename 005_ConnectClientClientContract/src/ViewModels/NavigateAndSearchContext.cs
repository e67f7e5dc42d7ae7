/*
 * Pairs a breadcrumb with a search string and compares such pairs by value. The breadcrumb uses
 * BreadcrumbData equality and the text uses ordinal string equality. The event-args type wraps one
 * context for notification.
 */
using System;

namespace Connect.Client.ClientContract.ViewModels
{
    public class NavigateAndSearchContextInvokedEventArgs : EventArgs
    {
        public NavigateAndSearchContextInvokedEventArgs(NavigateAndSearchContext ctxt)
        {
            this.NavigateAndSearchContext = ctxt;
        }
        public NavigateAndSearchContext NavigateAndSearchContext { get; private set; }
    }
    public class NavigateAndSearchContext
    {
        public NavigateAndSearchContext(BreadcrumbData breadcrumb, String searchString)
        {
            this.BreadcrumbData = breadcrumb;
            // Null text is stored as empty, so Equals and GetHashCode can call SearchString
            // methods without null checks, and null matches empty.
            this.SearchString = searchString == null ? string.Empty : searchString;
        }

        public BreadcrumbData BreadcrumbData { get; private set; }
        public String SearchString { get; private set; }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;

            NavigateAndSearchContext navigateAndSearchContext = (NavigateAndSearchContext)obj;

            if (!this.BreadcrumbData.Equals(navigateAndSearchContext.BreadcrumbData) ||
                !this.SearchString.Equals(navigateAndSearchContext.SearchString))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Sum of the two hashes. Equal contexts have equal breadcrumbs and equal strings, so
            // their sums match.
            return this.BreadcrumbData.GetHashCode() + this.SearchString.GetHashCode();
        }

    }
}
