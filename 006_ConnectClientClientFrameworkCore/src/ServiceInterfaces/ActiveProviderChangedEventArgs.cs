/*
 * Carries the provider wrappers from before and after an active-provider change to event handlers;
 * both are set in the constructor and can't be changed from outside the class.
 */
using System;

namespace Connect.Client.ClientFramework.Core.ServiceInterfaces
{
    public class ActiveProviderChangedEventArgs : EventArgs
    {
        public ActiveProviderChangedEventArgs(IProviderWrapper oldProviderId, IProviderWrapper newProviderId)
        {
            OldProvider = oldProviderId;
            NewProvider = newProviderId;
        }

        public IProviderWrapper OldProvider { get; private set; }
        public IProviderWrapper NewProvider { get; private set; }
    }
}
