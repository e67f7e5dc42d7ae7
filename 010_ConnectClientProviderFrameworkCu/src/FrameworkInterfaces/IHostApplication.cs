namespace Connect.Client.ProviderFramework.Currency.FrameworkInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Connect.Client.ClientFramework.Currency.Entities;

    /// <summary>
    /// Definition of host application interface.
    /// </summary>
    public interface IHostApplication
    {
        /// <summary>
        /// Name of host application.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Signature of host application.
        /// </summary>
        string Signature { get; }

        /// <summary>
        /// Icon of host application.
        /// </summary>
        Icon ApplicationIcon { get; }

        /// <summary>
        /// Current UI culture name of host application.
        /// </summary>
        string CurrentUICultureName { get; }

        /// <summary>
        /// List of entity classifications supported by host application.
        /// </summary>
        List<EntityClassification> SupportedEntityClassifications { get; }

        /// <summary>
        /// Function indicating if hosting window is visible.
        /// </summary>
        Func<bool> IsHostingWindowVisible { get; }

        /// <summary>
        /// Action indicating that content explorer should send user focus to host.
        /// </summary>
        Action SendFocusToHost { get; }

        /// <summary>
        /// Action indicating content explorer will send something to the status window.
        /// </summary>
        Action<string> SendStatusMessageToHost { get; }

        /// <summary>
        /// Show top level help
        /// </summary>
        Action ShowTopLevelHelp { get; }

        /// <summary>
        /// Show a specified help topic.
        /// </summary>
        Action<string> ShowHelpTopic { get; }
    }
}
