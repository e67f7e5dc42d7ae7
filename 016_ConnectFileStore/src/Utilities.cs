using System;
using System.Net;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;

namespace Connect.Utilities
{
    public static class GuidHelper
    {
        public static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }

    public static class IOUtils
    {
        /// <summary>Folders are shared through Windows file sharing, which isn't here.</summary>
        public static void CreateSharedFolder(string path, string shareName, string description)
        {
            throw new NotSupportedException(string.Format("Can't share '{0}' as '{1}': Windows file sharing is not available", path, shareName));
        }
    }

    public static class ConfigUtils
    {
        /// <summary>
        /// Replaces each %~Name~% (a name of Environment.SpecialFolder, as the client's settings
        /// write it) with that folder; other text stays as it is.
        /// </summary>
        public static string TranslateConfigPathWithSpecialFolder(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            return Regex.Replace(path, @"%~(\w+)~%", m =>
            {
                Environment.SpecialFolder folder;
                return Enum.TryParse(m.Groups[1].Value, out folder) ? Environment.GetFolderPath(folder) : m.Value;
            });
        }
    }

    public static class OperationContext
    {
        /// <summary>
        /// True unless the current service request comes from another machine (outside a request
        /// too, and where the transport doesn't tell the caller's address).
        /// </summary>
        public static bool IsLocalRequest
        {
            get
            {
                System.ServiceModel.OperationContext context = System.ServiceModel.OperationContext.Current;
                object property;
                if (context == null || !context.IncomingMessageProperties.TryGetValue(RemoteEndpointMessageProperty.Name, out property))
                    return true;
                IPAddress address;
                return IPAddress.TryParse(((RemoteEndpointMessageProperty)property).Address, out address) && IPAddress.IsLoopback(address);
            }
        }
    }
}
