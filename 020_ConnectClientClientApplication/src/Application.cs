/*
 * Acts as the process-wide entry point that a hosting program uses to bring up the client: a
 * single instance is built when the type is first touched, creating the host and metrics helpers
 * and routing command and global exceptions to HandleException. The host must fill in Host (at
 * least Name) before calling Start, which loads configuration, then loads and starts the runtime
 * services and caches the settings, UI and provider services in static fields. Stop shuts the
 * services down. HandleException shows errors either in a plain message box or through the client
 * UI, pausing background tasks while it does.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;using System.Reflection;using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Connect.Client.ClientApplication.Helpers;
using Connect.Client.ClientFramework.Core.Commands;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Exceptions;
using Connect.Client.Utilities;


namespace Connect.Client.ClientApplication
{
	internal class Application
	{
		/// <summary>
		/// Built in the static constructor, so every caller of Instance shares one object.
		/// </summary>
		private static Application m_Instance;
		private static RuntimeServiceManager m_ServiceManager;

		internal RuntimeServiceManager ServiceManager
		{
			get { return m_ServiceManager; }
			set { m_ServiceManager = value; }
		}

		/// <summary>
		/// Running the private constructor here also hooks the exception handlers before any caller
		/// can reach Instance.
		/// </summary>
		static Application()
		{
			m_Instance = new Application();
		}

		[SuppressMessage("Microsoft.Reliability", "CA2002:DoNotLockOnObjectsWithWeakIdentity",
			Justification = "Legacy code.")]
		internal static Application Instance{ get {return m_Instance;}}

		internal HostApplication Host{get; private set;} 
		internal CIPHelper CIP{get; private set;} 

		private Application()
		{
			Host = new HostApplication();
			CIP = new CIPHelper();
			InitAppAndConnectGlobalExceptionHandler();

		}

		internal void Start()
		{
			try
			{
				// Host.Name must be set by the hosting program before Start; an empty name stops
				// startup and is logged and rethrown by the catch below.
				if (String.IsNullOrEmpty(Host.Name))
				{
					throw new ClientFrameworkException(Resources.RequiredValueMissing_HostApplicationName);
				}

				ClientLog.HostName = Host.Name;
                
                ClientConfiguration.Load();

                // Both CIP file paths sit in the Content Explorer folder under the application
                // base directory, and are set before any services load.
                CIPManager.UPIInfoFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Content Explorer\upiconfig.xml");
                CIPManager.MapFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Content Explorer\Connect.Client.mapfile.mlm");
				
				
				// Any non-empty value for this setting turns logging on; a missing or empty value
				// leaves DoLogging as it was.
				if (!string.IsNullOrEmpty(ConfigUtil.GetApplicationSettingEXEWins("ContentExplorer.LogClientExceptions"))) 
				{
					ClientLog.DoLogging = (true);
				}

				m_ServiceManager=RuntimeServiceManager.Instance;
				m_ServiceManager.Load();

				settingManager = m_ServiceManager.GetService<ISettingsManager>();

				if(settingManager==null)
				{
					string error=Resources.RequiredServiceMissing;
					throw new ClientFrameworkException(error,"ISettingsManager");
				}

				// The replacement variable is registered after Load but before Start, so services
				// that read settings while starting can resolve HOST_APP_NAME.
				settingManager.RegisterReplacementVariable("HOST_APP_NAME", Host.Name);				
				m_ServiceManager.Start();

				// The UI and provider services are looked up only after the services have started,
				// and a missing one aborts Start.
				clientUI=m_ServiceManager.GetService<IClientUI>();

				if(clientUI==null)
				{
					string error=Resources.RequiredServiceMissing;
					throw new ClientFrameworkException(error,"IClientUI");
				}

				providerFW=m_ServiceManager.GetService<IProviderFramework>();
				if(providerFW==null)
				{
					string error=Resources.RequiredServiceMissing;
					throw new ClientFrameworkException(error,"IProviderFramework");
				}


			}
			catch (Exception ex)
			{
				// Every startup failure is logged once here and then rethrown unchanged, so the
				// host still sees the original exception and stack.
				ClientLog.LogException(ex);
				throw;
			}
		}

		internal void Stop()
		{
			try
			{
				if (m_ServiceManager != null)
				{
					 m_ServiceManager.Stop();           
				}
			}
			catch (Exception ex)
			{
				// Errors raised while stopping are logged and swallowed, so Stop never throws.
				ClientLog.LogUnhandledException(ex);
			}
		}

		/// <summary>
		/// Turns background tasks off while an error is shown. On the message-box path they are
		/// switched back on in the finally block. On the client UI path they stay off until the UI
		/// calls ExceptionHandlingCompleted.
		/// </summary>
		internal void HandleException(Exception ex)
		{
			if (ex == null) { return; }

			bool backgroundTasksAllowed = false;
			AppHelper.BackgroundTasksAllowed = false;

			try
			{
				ClientLog.LogException(ex);

				if (ComponentDispatcher.IsThreadModal || clientUI == null)
				{
					Exception currentException = ex;
					string exMessage = string.Empty;
					// Walks the inner-exception chain; an outer "A" wrapping an inner "B" gives
					// "A", a blank line, "B" and a blank line.
					while (currentException != null)
					{
						exMessage += currentException.Message + Environment.NewLine + Environment.NewLine;
						currentException = currentException.InnerException;
					}
					MessageBox.Show(exMessage, "Content Explorer Error", MessageBoxButton.OK, MessageBoxImage.Error);
					backgroundTasksAllowed = true;
				}
				else
				{
					clientUI.DisplayException(ex, ExceptionHandlingCompleted);
				}
			}
			catch (Exception gex)
			{
				// If showing the error fails, both the original and the new message are shown, and
				// anything thrown after that is swallowed so the handler itself never throws.
				try
				{
					ClientLog.LogUnhandledException(gex);
					MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + gex.Message);
				}
				catch { }
			}
			finally
			{
				AppHelper.BackgroundTasksAllowed = backgroundTasksAllowed;
			}
		}

		internal void LogMessage(string message)
		{
			ClientLog.LogMessage(message);
		}

		internal void LogException(Exception ex, string message)
		{
			ClientLog.LogException(ex, message);
		}

		private void ExceptionHandlingCompleted()
		{
			AppHelper.BackgroundTasksAllowed = true;
		}

		/// <summary>
		/// Static, like the other cached services, so the values stay null until Start succeeds;
		/// the control properties below return null until then.
		/// </summary>
		private static IClientUI clientUI=null;
		internal System.Windows.Controls.UserControl ClientControl
		{
			get
			{
				return clientUI!=null?clientUI.ClientControl:null;
			}
		}

		internal System.Windows.Controls.UserControl AdminControl
		{
			get
			{
				return clientUI != null ? clientUI.AdminControl : null;
			}
		}

		private static IProviderFramework providerFW=null;

		public IProviderFramework ProviderFramework
		{
			get { return providerFW; }
		}

		private static ISettingsManager settingManager = null;

		public ISettingsManager SettingManager
		{
			get { return settingManager; }
		}

		internal CommandManager CommandManager
		{
			get { return CommandManager.Instance; }
		}

		private void InitAppAndConnectGlobalExceptionHandler()
		{
			// set the command manager's exception handler and
			// AppHelper's exception handler.
			var app = System.Windows.Application.Current;
			// When no WPF application exists yet (for example, inside a non-WPF host), one is
			// created that shuts down only on an explicit call, so closing a window does not end
			// it.
			if (app == null)
			{
				app = new System.Windows.Application();
				app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
			}

			AppHelper.GlobalExceptionHandler = HandleException;
			// Commands use the same handler as AppHelper, so command errors follow the same
			// display and background-task rules.
			this.CommandManager.ExceptionHandler = AppHelper.GlobalExceptionHandler;
		}
	}
}
