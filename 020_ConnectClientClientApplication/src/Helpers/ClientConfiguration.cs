using System;
using System.IO;
using System.Reflection;
using Connect.Client.ClientFramework.Core.Utilities;

namespace Connect.Client.ClientApplication.Helpers
{
	/// <summary>
	/// The client's configuration, Connect.Client.config beside this assembly, as the client
	/// starts with it: the client framework's (part 006) and the request runtime's (part 012),
	/// which the content service access and its requests read.
	/// </summary>
	internal static class ClientConfiguration
	{
		internal static void Load()
		{
			String configFilename = "Connect.Client.config";
			Assembly entryAssembly = Assembly.GetExecutingAssembly();
			string binFolder = Path.GetDirectoryName(entryAssembly.Location);
			String configFilePath = Path.Combine(binFolder, configFilename);
			ConfigUtil.SetConfigurationFile(configFilePath);
			Connectivity.Request.Runtime.Util.ConfigUtil.SetConfigurationFile(configFilePath);
		}
	}
}
