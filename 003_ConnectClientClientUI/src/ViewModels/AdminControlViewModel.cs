/*
 * Backs the provider administration view. It lists every provider the framework holds, tracks
 * which one is selected for editing, and offers the kinds of provider that can be created. Add,
 * remove, activate and create calls go to Application.Instance.ProviderFramework first and then
 * update the local collections, so the two stay in step only when changes go through these
 * methods. The active provider is read from the framework rather than stored here, and editing is
 * allowed according to the setting manager's read-only flag.
 */
using System.Collections.ObjectModel;
using Connect.Client.ClientApplication;
using Connect.Client.ClientContract;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ProviderFramework.Currency.Objects;
using System.Collections.Generic;
using System.Windows;
using Application = Connect.Client.ClientApplication.Application;


namespace Connect.Client.ClientUI.ViewModels
{
    internal class AdminControlViewModel : NotifyPropertyChangedAbstractBase
    {
        private ProviderViewModel m_CurrentProvider;

        /// <summary>
        /// constructor
        /// </summary>
        public AdminControlViewModel()
        {
            Providers = new ObservableCollection<ProviderViewModel>();
            ProviderTypes = new ObservableCollection<ProviderDefinition>();
            // The placeholder prompt item is always at index 0 of ProviderTypes, ahead of every
            // real definition.
            ProviderTypes.Add(new ProviderDefinition(Resources.Resources.SelectProviderListItem));

            ProviderViewModel activeProvider = null;

            // All of Providers.Values is taken, so disabled providers are listed here too.
            foreach (var provider in Application.Instance.ProviderFramework.Providers.Values)
            {
                var pmvm = new ProviderViewModel(provider, false);
                if (provider == Application.Instance.ProviderFramework.ActiveProvider)
                {
                    activeProvider = pmvm;
                }
                Providers.Add(pmvm);
            }

            // Selection falls back to the first listed provider when none is active; with no
            // providers CurrentProvider stays null.
            if (activeProvider != null)
            {
                CurrentProvider = activeProvider;
            }
            else if (Providers.Count > 0)
            {
                CurrentProvider = Providers[0];
            }

            List<ProviderDefinition> pdList = Application.Instance.ProviderFramework.GetProviderDefinitions();

            foreach (ProviderDefinition pd in pdList)
            {
                if (pd != null)
                {
                    ProviderTypes.Add(pd);
                }
            }

        }

        public void AddNewProvider(IProviderWrapper provider)
        {
            // The view model wraps the wrapper the framework returns, not the argument, so the
            // list holds the object the framework keeps.
            IProviderWrapper wrapper = Application.Instance.ProviderFramework.AddNewProvider(provider);
            Providers.Add(new ProviderViewModel(wrapper, false));
        }

        public void RemoveProvider(ProviderViewModel provider)
        {
            // Matching is by reference; the break is needed because removing from an
            // ObservableCollection while enumerating it would make the next loop step throw.
            foreach (ProviderViewModel vm in Providers)
            {
                if (vm == provider)
                {
                    Application.Instance.ProviderFramework.RemoveProvider(provider.ProviderWrapper);
                    Providers.Remove(vm);
                    break;
                }
            }
        }

        public void ActivateProvider(ProviderViewModel provider)
        {
            foreach (ProviderViewModel vm in Providers)
            {
                if (vm == provider)
                {
                    // Only the first match is made active; a provider not in Providers is ignored,
                    // though the refresh below still runs.
                    Application.Instance.ProviderFramework.ActiveProvider=provider.ProviderWrapper;
                    break;
                }
            }

            // IsActive's setter only raises its change notification (the getter asks the
            // framework), so every listed provider re-reads whether it is the active one.
            foreach (ProviderViewModel vm in Providers)
            {
                vm.IsActive = true;
            }
        }

        /// <summary>
        /// Builds a provider from the definition and wraps it without adding it to Providers;
        /// returns null when the framework yields no wrapper.
        /// </summary>
        public ProviderViewModel CreateNewProvider(ProviderDefinition pd)
        {
            IProviderWrapper wrapper = Application.Instance.ProviderFramework.CreateProvider(pd);

            if (wrapper == null)
                return null;

            return new ProviderViewModel(wrapper, false);
        }

        public ProviderViewModel CurrentProvider
        {
            get
            {
                return m_CurrentProvider;
            }
            set
            {
                var oldValue = m_CurrentProvider;
                m_CurrentProvider = value;
                // The field is assigned first and the previous value is passed separately, so
                // ChangeProperty receives old and new as two distinct references.
                ChangeProperty("CurrentProvider", ref oldValue, ref m_CurrentProvider);
            }
        }

        public ProviderViewModel ActiveProvider
        {
            get
            {
                // A new view model is built on every read, so two reads never return the same
                // instance; null while no provider is active.
                var active = Application.Instance.ProviderFramework.ActiveProvider;
                return active == null ? null : new ProviderViewModel(active, false);
            }
        }

        public ObservableCollection<ProviderViewModel> Providers
        { get; set; }

        public ObservableCollection<ProviderDefinition> ProviderTypes
        { get; set; }

        public bool EditControlsEnabled
        {
            get
            {
                return !Application.Instance.SettingManager.IsReadOnly;
            }
        }

        /// <summary>
        /// Hidden, not Collapsed, keeps the controls' layout space when settings are read-only.
        /// </summary>
        public Visibility EditControlsVisibility
        {
            get
            {
                return EditControlsEnabled ? Visibility.Visible : Visibility.Hidden;
            }
        }
    }
}
