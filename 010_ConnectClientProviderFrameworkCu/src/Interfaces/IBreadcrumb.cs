using System;

namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    /// <summary>
    /// Represents a piece of navigational state (in the form of a &quot;breadcumb bar&quot;)
    /// </summary>
    public interface IBreadcrumb : ICloneable, IEquatable<IBreadcrumb>
    {
        /// <summary>
        /// Gets short display name for this bread crumb
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Gets long display name for this bread crumb
        /// </summary>
        string LongName { get; }
    }
}
