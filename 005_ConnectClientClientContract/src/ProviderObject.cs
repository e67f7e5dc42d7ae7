/*
 * Holds a provider Guid and tag object in private properties.
 */
using System;
using System.Windows;

namespace Connect.Client.ClientContract
{
    public class ProviderObject
    {
        private Guid ProviderId { get; set; }
        private object Tag { get; set; }
    }
}
