/*
 * Declares two contracts. The framework keeps string-keyed provider wrappers with one active
 * wrapper, creates them from definitions, enables, disables, adds and removes them, runs
 * administration from a window and raises an event when the active provider changes. The wrapper
 * pairs a definition and identifier with a provider and its application, and carries
 * initialization, enablement and host-applicability state, reload callbacks and a retry.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Objects;

namespace Connect.Client.ClientFramework.Core.ServiceInterfaces
{
    public interface IProviderFramework
    {
        IProviderWrapper ActiveProvider { get; set; }
        Dictionary<string, IProviderWrapper> Providers { get; }

        List<ProviderDefinition> GetProviderDefinitions();

        IProviderWrapper EnableProvider(IProviderWrapper ip);
        IProviderWrapper DisableProvider(IProviderWrapper ip);
        void RemoveProvider(IProviderWrapper ip);
        IProviderWrapper AddNewProvider(IProviderWrapper pw);
        IProviderWrapper CreateProvider(ProviderDefinition pd);

        void AdministerProviders(Window w);
        bool IsInAdminMode { get; }
        /// <summary>
        /// Takes only an identifier string, so the provider to activate is looked up by the
        /// implementation rather than passed in.
        /// </summary>
        void EndProviderAdministrationAndActivateProvider(string providerID);

        event EventHandler<ActiveProviderChangedEventArgs> OnActiveProviderChanged;
    }

    public interface IProviderWrapper
    {
        ProviderDefinition Definition { get; }

        string Identifier { get; set; }

        IContentExplorerProviderApplication ProviderApplication { get; }

        void InitializeFromSettings();
        void InitializeNew();

        bool IsApplicableToCurrentHost { get; }

        bool IsEnabled { get; set; }

        bool IsInitialized { get; set; }

        IProvider Provider { get; }

        /// <summary>
        /// Settable callbacks meant to surround a reload; this contract does not say who invokes
        /// them.
        /// </summary>
        Action BeforeReloadDone { get; set; }
        Action AfterReloadDone { get; set; }
        bool RetryProvider();
    }
}
