/*
 * Exposes host details to providers as IHostApplication. On every access it reads them from the
 * running client application's Host object, with nothing cached here, so each value reflects the
 * host at the time of the call. The culture name is the one exception and comes from the shared
 * application culture. Several members hand back the host's own delegates, which the caller
 * invokes later.
 */
namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Collections.Generic;
    using Connect.Client.ClientApplication;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
    using Connect.Client.ClientFramework.Currency.Entities;
    using System.Drawing;
    using System.Resources;

    internal class HostApplication : IHostApplication
    {
        internal HostApplication()
        {

        }

        public string Name
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.Name; }
        }

        public string Signature
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.HostSignature; }
        }

        public Icon ApplicationIcon
        {
            get { return  Connect.Client.ClientApplication.Application.Instance.Host.ApplicationIcon; }
        }

        public string CurrentUICultureName
        {
            get { return Connect.Shared.ResourcesAndLocale.ApplicationCulture.CurrentUICulture; }
        }

        public System.Collections.Generic.List<EntityClassification> SupportedEntityClassifications
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.SupportedEntityClassifications; }
        }


        /// <summary>
        /// Returns the delegate itself rather than its result; callers invoke it when they need the
        /// visibility at that moment.
        /// </summary>
        public Func<bool> IsHostingWindowVisible
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.IsHostingWindowVisible; }
        }

        /// <summary>
        /// Only the action is returned; focus does not move until the caller invokes it.
        /// </summary>
        public Action SendFocusToHost
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.SendFocusToHost; }
        }

        public Action<string> SendStatusMessageToHost
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.SendStatusMessageToHost; }
        }
        public Action ShowTopLevelHelp
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.ShowTopLevelHelp; }
        }

        /// <summary>
        /// The caller supplies the topic string when invoking the returned action, and it goes
        /// straight to the host's help handler.
        /// </summary>
        public Action<string> ShowHelpTopic
        {
            get { return Connect.Client.ClientApplication.Application.Instance.Host.ShowHelpTopic; }
        }

     }
}
