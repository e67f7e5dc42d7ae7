/*
 * Two adapters let a provider in an error state fill both the results view slot and the
 * configuration view slot with an ErrorProviderView. Each passes along the retry callback and
 * error list it was built with.
 */
namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    using Connect.Client.ProviderFramework.Currency.Interfaces;
    using Connect.Client.ClientFramework.Currency.Interfaces;

    internal class ErrorStateProviderResultsView:IResultsView
    {
        Func<bool> _retryFunc;
        private List<Exception> _errors;

        public ErrorStateProviderResultsView(Func<bool> retryFunc, List<Exception> errors)
        {
            _retryFunc = retryFunc;
            _errors = errors;

        }

        #region IResultsView

        public Control Control
        {
            get 
            {
                // Each read of Control builds a new view, so every caller gets a fresh control
                // instead of a shared instance.
                return new ErrorProviderView(_retryFunc, _errors);
            }
        }

        #endregion
    }

    internal class ErrorStateProviderConfigView : IConfigurationView
    {
        Func<bool> _retryFunc;
        List<Exception> _errors;

        public ErrorStateProviderConfigView(Func<bool> retryFunc, List<Exception> errors)
        {
            _retryFunc = retryFunc;
            _errors = errors;
        }

        #region IConfigurationView

        public Control Control
        {
            get
            {
                return new ErrorProviderView(_retryFunc, _errors);
            }
        }

        /// <summary>
        /// Left empty because the error view has nothing to commit.
        /// </summary>
        public void ApplyChanges()
        {
        }

        #endregion
    }
}
