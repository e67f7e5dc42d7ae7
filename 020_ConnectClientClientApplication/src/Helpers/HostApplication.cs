/*
 * Holds what the hosting program supplies to the client: its name, window handle, icon and
 * signature, the entity classifications it supports, and callbacks for focus, status messages,
 * visibility and help. Application.Start requires Name to be set before it runs. The help methods
 * forward fixed topic keys to ShowHelpTopic and do nothing while it is unassigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Connect.Client.ClientFramework.Currency.Entities;

namespace Connect.Client.ClientApplication.Helpers
{
	/// <summary>
	/// This class manages the interaction between the Content Explorer and the hosting application.
	/// </summary>
	internal class HostApplication
	{
		List<EntityClassification> _supportedEntityClasses;

		internal HostApplication()
		{
			_supportedEntityClasses = new List<EntityClassification>();
		}

		/// <summary>
		/// Returns the live list, so callers can modify it directly;
		/// AddSupportedEntityClassification does not check for duplicate entries.
		/// </summary>
		internal List<EntityClassification> SupportedEntityClassifications
		{
			get { return _supportedEntityClasses; }
		}

		internal void AddSupportedEntityClassification(string EntityClass, string EntitySubclass)
		{
			_supportedEntityClasses.Add(new EntityClassification(EntityClass, EntitySubclass));
		}

		internal Func<bool> IsHostingWindowVisible { get; set; }
		internal Action SendFocusToHost { get; set; }
		internal Action<string> SendStatusMessageToHost { get; set; }
		internal IntPtr MainWindowHandle { get; set; } 
		internal Icon ApplicationIcon { get; set; }
		internal string HostSignature { get; set; } 
		internal string Name { get; set; }
		internal Action ShowTopLevelHelp { get; set; }

		/// <summary>
		/// Does nothing when no ShowHelpTopic callback has been assigned.
		/// </summary>
		internal void ShowAdminHelp()
		{
			if (ShowHelpTopic != null)
			{
				ShowHelpTopic("ContentExplorer.AdminHelp");
			}
		}

		internal void ShowUserHelp()
		{
			if (ShowHelpTopic != null)
			{
				ShowHelpTopic("ContentExplorer.UserHelp");
			}
		}

		internal Action<string> ShowHelpTopic { get; set; }
	}
}
