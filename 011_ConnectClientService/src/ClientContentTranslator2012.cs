/*
 * Wraps service failures with the host they came from, works out why a connection failed, maps
 * error codes to localized text and adapts the R2012 service contract to the client's currency
 * types. Translator2012 builds a channel factory and one reused channel on demand under a single
 * lock. Each of its interface methods converts the arguments with DataMemberTranslator, calls the
 * channel and converts the reply back. Utils.TryPing pings through ClientContent and, on failure,
 * pings the host to pick a message from Resource. ServiceExceptionParser fills its code table once
 * in its static constructor, and later registrations can add codes but never replace them.
 */
using System;
using Connectivity.Request.Runtime.Util;
using Connect.Service.Contracts.Currency;
using Contracts = Connect.Service.Contracts;
using System.ServiceModel;
using Connect.Client.Service.Configuration;

namespace Connect.Client.Service
{
    #region CEException
    /// <summary>
    /// Exception that records the host that raised it twice: in HostName and in the Data dictionary
    /// under ContentProviderId, so a handler that reads only Data still sees the host.
    /// </summary>
    public class CEException : Exception
    {
        //
        // For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        // and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        //

        internal CEException(string exMessage, Exception innerEx, string hostName)
            : base(exMessage, innerEx)
        {
            this.HostName = hostName;

            // Data.Add throws on a duplicate key, but that cannot happen here because each new
            // exception starts with an empty Data dictionary.
            Data.Add("ContentProviderId", this.HostName);
        }

        public string HostName { get; private set; }

    }

    /// <summary>
    /// Communication failure tagged with its host; a catch block for CommunicationException still
    /// catches it, and the wrapped exception stays reachable for its fault details.
    /// </summary>
    public class CECommunicationException : CommunicationException
    {
        /// <summary>
        /// Uses the caller's message and keeps cEx both as InnerException and in
        /// OriginalCommunicationException.
        /// </summary>
        internal CECommunicationException(string message, CommunicationException cEx, string hostName)
            : base(message, cEx)
        {
            HostName = hostName;
            OriginalCommunicationException = cEx;
            Data.Add("ContentProviderId", HostName);
        }

        /// <summary>
        /// Copies the message and the inner exception from cEx so the wrapper reads like the
        /// original; cEx itself is kept only in OriginalCommunicationException, not as
        /// InnerException.
        /// </summary>
        internal CECommunicationException(CommunicationException cEx, string hostName)
            : base(cEx.Message, cEx.InnerException)
        {
            HostName = hostName;
            OriginalCommunicationException = cEx;
            Data.Add("ContentProviderId", HostName);
        }

        public string HostName
        {
            get;
            private set;
        }

        //
        // hold on to the original exception so we can get the MessageFault information from it
        //
        public CommunicationException OriginalCommunicationException
        {
            get;
            private set;
        }
    }

    #endregion

    #region Utils
    public class Utils
    {

        // Tries to Ping the Content Service and determine if there are any errors.
        public static bool TryPing(string hostname, out Exception exDetermined)
        {
            // Only a Ping call that returns without throwing sets this; the value Ping returns is
            // not inspected.
            bool isSuccessful = false;
            exDetermined = null;
            try
            {
                ClientContent connectApi = new ClientContent(hostname, false);
                connectApi.Ping();
                isSuccessful = true;
            }
            catch (Exception Ex)
            {
                // Any exception type, not only communication failures, is replaced by a diagnostic
                // exception that wraps it.
                exDetermined = TryDetermineReason(hostname, Ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Sorts a failed call by sending a network ping to the service host. A reply means the
        /// machine is reachable but the service connection failed, a timeout gives the timeout
        /// message, and any other outcome gives the cannot-locate message. When the original
        /// exception exists it becomes the inner exception of the result.
        /// </summary>
        private static Exception TryDetermineReason(string hostname, Exception origEx)
        {
            Exception newEx = origEx;
            try
            {
                System.Net.NetworkInformation.Ping netInformationPing = new System.Net.NetworkInformation.Ping();

                // This second ClientContent is used only to learn the host and port of the
                // configured service endpoint.
                ClientContent cs = new ClientContent(hostname);

                Uri serviceContentUri = cs.GetServiceUri();
                System.Net.NetworkInformation.PingReply reply;

                if (serviceContentUri.Port > 0)
                {
                    reply=netInformationPing.Send(serviceContentUri.Host, serviceContentUri.Port);
                }
                else
                {
                    reply=netInformationPing.Send(serviceContentUri.Host);
                }

                switch (reply.Status)
                {
                    // The host answered, so the message points at something blocking the service
                    // connection and lists the checks to make, one per line; for host "srv1",
                    // every formatted line names srv1.
                    case System.Net.NetworkInformation.IPStatus.Success:
                        string strFirewall = string.Empty;
                        strFirewall = string.Format(Resource.ConnectionRefusedWithComputer, hostname);
                        strFirewall += Environment.NewLine;
                        strFirewall+=Resource.Verify + Environment.NewLine;
                        strFirewall+=string.Format(Resource.AutodeskContentServiceIsInstalledOn, hostname) + Environment.NewLine;
                        strFirewall+=Resource.AutodeskContentServiceIsRunning;
                        // origEx is never null when called from TryPing; the null branch lets the
                        // helper build a result without an original.
                        newEx = (origEx == null ? new Exception(strFirewall) : new Exception(strFirewall, origEx));
                        break;
                    case System.Net.NetworkInformation.IPStatus.TimedOut:
                    case System.Net.NetworkInformation.IPStatus.TimeExceeded:
                        string strTimeout = string.Empty;
                        strTimeout = string.Format(Resource.ConnectionFailedDueToTimeout, hostname);
                        newEx = (origEx == null ? new Exception(strTimeout) : new Exception(strTimeout, origEx));
                        break;
                    default:
                        string strError = string.Format(Resource.CannotLocateComputer, new object[] {hostname});
                        newEx = (origEx == null ? new Exception(strError) : new Exception(strError, origEx));
                        break;
                }
            }
            catch (Exception ex2)
            {
                // Reached when building the client, reading the URI or sending the ping throws;
                // when origEx exists it becomes the inner exception and ex2 is dropped.
                string strError = string.Format(Resource.CannotLocateComputer,hostname);
                newEx = (origEx == null ? new Exception(strError, ex2) : new Exception(strError, origEx));
            }
            return newEx;
        }

        /// <summary>
        /// True only when the name resolves and at least one of its addresses is loopback or
        /// belongs to this machine; a lookup failure yields false, not an exception.
        /// </summary>
        public static bool IsLocalIpAddress(string host)
        {
            bool is_local = false;

            if (!TryIsLocalIpAddress(host, out is_local))
            {
                return false;
            }
            if(!is_local)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Separates a failed lookup from a negative answer: false means the DNS lookup threw and
        /// isLocal stayed false, true means isLocal holds the real result.
        /// </summary>
        public static bool TryIsLocalIpAddress(string host, out bool isLocal)
        {
            bool success = false;
            isLocal = false;
            try
            {
                System.Net.IPAddress[] hostaddresses = System.Net.Dns.GetHostAddresses(host);
                isLocal = IsLocalIpAddress(hostaddresses);
                success = true;
            }
            catch
            {
            }

            return success;
        }

        /// <summary>
        /// Tests loopback only; unlike the array overload, it does not compare against this
        /// machine's own addresses.
        /// </summary>
        public static bool IsLocalIpAddress(System.Net.IPAddress hostIP)
        {
            return System.Net.IPAddress.IsLoopback(hostIP);
        }

        /// <summary>
        /// Checks each host address first for loopback, then against every address this machine
        /// resolves for its own name. An empty array returns false, and any exception, including a
        /// failed local lookup, is swallowed and reported as false.
        /// </summary>
        public static bool IsLocalIpAddress(System.Net.IPAddress[] hostIPs)
        {
            try
            {
                /* get local IP addresses */
                System.Net.IPAddress[] localIPs = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

                /* test if any host IP equals to any local IP or to localhost */
                foreach (System.Net.IPAddress hostIP in hostIPs)
                {
                    /* is localhost? */
                    if (System.Net.IPAddress.IsLoopback(hostIP)) return true;
                    /* is local address? */
                    foreach (System.Net.IPAddress localIP in localIPs)
                    {
                        if (hostIP.Equals(localIP)) return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Rebuilds a chain of plain Exceptions from the serialized detail, recursing down
        /// InnerException: a detail nested two levels deep yields an exception with two inner
        /// levels. Only messages carry over, and exd must not be null.
        /// </summary>
        public static Exception CreateExceptionFromExceptionDetails(Contracts.ExceptionDetail exd)
        {
            return new Exception(exd.Message, exd.InnerException == null ? null : CreateExceptionFromExceptionDetails(exd.InnerException));
        }

    }
    #endregion

    #region Resource
    /// <summary>
    /// Strongly typed accessor for the localized strings in the Connect.Client.Service.Resource
    /// resources of this assembly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    class Resource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first use; if two threads race here, each may build a manager and the
                // last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.Service.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            // Null, the default, makes every lookup use the current thread's CurrentUICulture.
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Autodesk Content Service is installed on the network computer {0}..
        /// </summary>
        internal static string AutodeskContentServiceIsInstalledOn
        {
            get
            {
                // Each string property looks up its key through ResourceManager with
                // resourceCulture; GetString returns null when the key exists in no culture.
                return ResourceManager.GetString("AutodeskContentServiceIsInstalledOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to the Autodesk Content Service is running on the network computer {0}.
        /// </summary>
        internal static string AutodeskContentServiceIsRunning
        {
            get
            {
                return ResourceManager.GetString("AutodeskContentServiceIsRunning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to locate the network computer '{0}'. Please verify that the computer name is correct and that both computers are connected to the same network..
        /// </summary>
        internal static string CannotLocateComputer
        {
            get
            {
                return ResourceManager.GetString("CannotLocateComputer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection failed due to a time-out while trying to connect to the network computer {0}..
        /// </summary>
        internal static string ConnectionFailedDueToTimeout
        {
            get
            {
                return ResourceManager.GetString("ConnectionFailedDueToTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A connection could not be established with the network computer {0}..
        /// </summary>
        internal static string ConnectionFailureWithComputer
        {
            get
            {
                return ResourceManager.GetString("ConnectionFailureWithComputer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to* Network Firewall or Antivirus programs are preventing the network computer {0} from connecting..
        /// </summary>
        internal static string ConnectionRefusedWithComputer
        {
            get
            {
                return ResourceManager.GetString("ConnectionRefusedWithComputer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AutoCAD.
        /// </summary>
        internal static string ContentServiceAutoCADExtractor
        {
            get
            {
                return ResourceManager.GetString("ContentServiceAutoCADExtractor", resourceCulture);
            }
        }

        /// <summary>
        /// Verify that the computer name is correct and that both computers are connected to the same network.
        /// </summary>
        internal static string Verify
        {
            get
            {
                return ResourceManager.GetString("Verify", resourceCulture);
            }
        }
    }
    #endregion

    #region ServiceExceptionParser
    /// <summary>
    /// Maps error codes to localized descriptions, with optional version-specific overrides keyed
    /// as code_version.
    /// </summary>
    public class ServiceExceptionParser
    {
        /// <summary>
        /// Shared by all callers and never cleared: the static constructor fills it, and
        /// RegisterErrorCodeDescriptions can only add codes.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> m_errorCodeDescriptions;

        /// <summary>
        /// To avoid FxCop compile warning to add a static constructor
        /// </summary>
        private ServiceExceptionParser()
        { 
        }

        /// <summary>
        /// Initialize the static members of Service Exception Parser class
        /// </summary>
        static ServiceExceptionParser()
        {
            // Takes the resource set for the current UI culture, falling back to a parent culture.
            // Only the one set found is enumerated, so a key present in a parent but missing from
            // that set is not loaded. Entries loaded here outrank anything registered later.
            System.Resources.ResourceManager rm = 
                new System.Resources.ResourceManager("Connect.Client.Service.Error_Code_Descriptions", System.Reflection.Assembly.GetExecutingAssembly());
            System.Resources.ResourceSet rsDefaultCulture = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
            m_errorCodeDescriptions = new System.Collections.Generic.Dictionary<string, string>();

            RegisterErrorCodeDescriptions(rsDefaultCulture);
        }

        /// <summary>
        /// Register a resource set of customized error codes and descriptions.
        /// Codes that were registered before keep their earlier description.
        /// </summary>
        public static void RegisterErrorCodeDescriptions(System.Resources.ResourceSet resourceSet)
        {
            // Keys and values are cast to string, so a non-string resource throws
            // InvalidCastException partway through registration.
            foreach (System.Collections.DictionaryEntry de in resourceSet)
            {
                string code = (string)de.Key;
                string description = (string)de.Value;
                // Empty descriptions are skipped, so a blank entry leaves its code to the generic
                // fallback instead of yielding an empty message.
                if (!String.IsNullOrEmpty(description) && !m_errorCodeDescriptions.ContainsKey(code))
                {
                    m_errorCodeDescriptions.Add(code, description);
                }
            }
        }

        /// <summary>
        /// Get the localized error descriptions from Error_Code_Descriptions.resx.
        /// </summary>
        /// <param name="hostname">The computer hosting the Content Service</param>
        /// <param name="errorCode">The critical information of the error</param>
        /// <returns>Context description</returns>
        public static string GetErrorCodeDescription(string hostname, string errorCode)
        {
            // First tries a version-specific key: the service version is appended to the part
            // before the first colon. An errorCode without a colon, or one starting with a colon,
            // skips this step.
            string version = ClientContent.GetVersion(hostname);
            if (!string.IsNullOrEmpty(version))
            {
                int position = errorCode.IndexOf(':');
                if (position > 0)
                {
                    // Example: errorCode "E5:detail" with version "2012" gives the key
                    // "E5_2012:detail".
                    string modifiedErrorCode1 = errorCode.Replace(errorCode.Substring(0, position), errorCode.Substring(0, position) + "_" + version);
                    if (m_errorCodeDescriptions.ContainsKey(modifiedErrorCode1))
                    {
                        return m_errorCodeDescriptions[modifiedErrorCode1];
                    }
                }
            }
            //Return the common error code descriptions.
            if (m_errorCodeDescriptions.ContainsKey(errorCode))
            {
                return m_errorCodeDescriptions[errorCode];
            }
            else
            {
                // Fallback for unknown codes; the table must contain key "140", or this line
                // throws KeyNotFoundException.
                return m_errorCodeDescriptions["140"];
            }
        }
    }

    #endregion

    #region Translator2012
    /// <summary>
    /// Client adapter for one host that speaks the R2012 contract. Calls run through one shared
    /// channel, and several file-type settings are answered locally without calling the service.
    /// </summary>
    class Translator2012 : IClientContentTranslator, IDisposable
    {
        private string m_hostname;
        /// <summary>
        /// One lock guards both m_ChannelFactory and m_ServiceChannel, so the channel is never
        /// rebuilt from a factory that another thread is replacing.
        /// </summary>
        private object lockobj = new object();

        public Translator2012(string hostname)
        {
            m_hostname = hostname;
        }

        ServiceChannelFactory<Contracts.R2012.IClientContentContract> m_ChannelFactory = null;
        private ServiceChannelFactory<Contracts.R2012.IClientContentContract> ChannelFactory
        {
            get
            {
                lock (lockobj)
                {
                    // A factory in any state other than Opened, such as Faulted or Closed, is
                    // closed, disposed and rebuilt, so a failed factory is not kept.
                    if (m_ChannelFactory == null || m_ChannelFactory.State != CommunicationState.Opened)
                    {
                        if (m_ChannelFactory != null)
                        {
                            ServiceChannelFactory<Contracts.R2012.IClientContentContract>.SafeCloseAndDispose(m_ChannelFactory);
                        }

                        // The factory gets the contract's full type name, the configuration
                        // accessor, the host and a message inspector behaviour for every channel
                        // it creates.
                        m_ChannelFactory = new ServiceChannelFactory<Contracts.R2012.IClientContentContract>(
                            typeof(Contracts.R2012.IClientContentContract).FullName,
                            ConfigUtil.GetConfiguration,
                            m_hostname,
                            new ContentMessageInspectorBehavior());
                    }
                    return m_ChannelFactory;
                }
            }
        }

        private Contracts.R2012.IClientContentContract m_ServiceChannel = null;

        /// <summary>
        /// Reuses one channel from the factory while it is usable. A channel that has left the
        /// Created or Opened state is aborted and replaced.
        /// </summary>
        private Contracts.R2012.IClientContentContract ServiceChannel
        {
            get
            {
                lock (lockobj)
                {
                    ICommunicationObject comm = m_ServiceChannel as ICommunicationObject;
                    // The cast gives null before the first call. A Faulted or Closed channel is
                    // aborted rather than closed, because Close on a faulted channel throws.
                    if (comm == null || (comm.State != CommunicationState.Opened && comm.State != CommunicationState.Created))
                    {
                        if (comm != null)
                        {
                            comm.Abort();
                        }
                        // Reading ChannelFactory here takes lockobj again on the same thread,
                        // which C# lock allows because it is reentrant.
                        m_ServiceChannel = ChannelFactory.CreateChannel();
                        // Opened once here, so the endpoint's behaviours are applied once and
                        // not again on each call through a channel left in Created.
                        ((ICommunicationObject)m_ServiceChannel).Open();
                    }
                    return m_ServiceChannel;
                }
            }
        }
            

        #region IClientContentTranslator Members

        #region ServiceSource
        /// <summary>
        /// Reads the address from the factory endpoint; this may build the factory but never
        /// creates or opens a channel.
        /// </summary>
        public System.Uri GetServiceUri()
        {
            return ChannelFactory.Endpoint.ListenUri;
        }
        #endregion

        #region Search

        /// <summary>
        /// Converts the query to the R2012 shape, calls the service and converts the results back;
        /// singleton DataMemberTranslator instances do the mapping both ways.
        /// </summary>
        public Contracts.Currency.SearchResults Search(Contracts.Currency.Query query)
        {
            return Contracts.DataMemberTranslator<Contracts.R2012.SearchResults>.Instance().ToCurrency<Contracts.Currency.SearchResults>
                (ServiceChannel.Search(Contracts.DataMemberTranslator<Contracts.R2012.Query>.Instance().ToService<Contracts.R2012.Query>(query)));
        }

        /// <summary>
        /// Same conversions as Search, but calls the contract's background search operation.
        /// </summary>
        public Contracts.Currency.SearchResults BackgroundSearch(Contracts.Currency.Query query)
        {
            return Contracts.DataMemberTranslator<Contracts.R2012.SearchResults>.Instance().ToCurrency<Contracts.Currency.SearchResults>
                (ServiceChannel.BackgroundSearch(Contracts.DataMemberTranslator<Contracts.R2012.Query>.Instance().ToService<Contracts.R2012.Query>(query)));
        }
        #endregion

        #region ManagedLocations
        public ManagedLocation[] GetManagedLocations()
        {
            // Each R2012 location in the reply is mapped to a currency ManagedLocation.
            return Contracts.DataMemberTranslator<Contracts.R2012.ManagedLocation>.Instance().ToCurrencyArray<ManagedLocation>(ServiceChannel.GetManagedLocations());
        }

        public void SetManagedLocation(string path, string description, string mappeddrive)
        {
            ServiceChannel.Manage(path, description, mappeddrive);
        }

        public void DeleteManagedLocation(string path)
        {
            // Only LocalPath is filled in; every other field of the record keeps its default.
            Contracts.R2012.ManagedLocation managedLocation = new Contracts.R2012.ManagedLocation();
            managedLocation.LocalPath = path;
            ServiceChannel.UnManage(managedLocation);
        }

        public void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive)
        {
            Contracts.R2012.ManagedLocation managedLocation = new Contracts.R2012.ManagedLocation();
            managedLocation.LocalPath = path;
            managedLocation.NetworkPath = networkpath;
            managedLocation.Description = description;
            managedLocation.Mapping = mappeddrive;
            // The path goes to the service both as the lookup key and as the record's LocalPath.
            ServiceChannel.Update(path, managedLocation);
        }
        #endregion ManagedLocations

        #region Root Folders
        public Folder[] GetChildFolders(string path)
        {
            // Wraps the bare path in a Folder and uses the same conversions as the Folder overload
            // further down.
            Contracts.Currency.Folder parent = new Folder(path);
            return Contracts.DataMemberTranslator<Contracts.R2012.Folder>.Instance()
                .ToCurrencyArray<Contracts.Currency.Folder>(
                ServiceChannel.GetChildFolders(Contracts.DataMemberTranslator<Contracts.R2012.Folder>.Instance()
                .ToService<Contracts.R2012.Folder>(parent)));
        }
        #endregion Root Folders

        #region Path Managed
        public Guid GetManagedFolderId(string path)
        {
            // The contract answers with an id rather than a bool, and it is returned unchanged.
            return ServiceChannel.IsManagedFolder(path);
        }

        public Guid GetManagedFileId(string path)
        {
            return ServiceChannel.IsManagedFile(path);
        }
        #endregion Path Managed

        #region User Data
        public string GetUserData(string name, string key)
        {
            // User data calls pass name and key straight to the service with no conversion.
            return ServiceChannel.GetUserData(name, key);
        }
        public void SetUserData(string name, string key, string userdata)
        {
            ServiceChannel.SetUserData(name, key, userdata);
        }
        public void DeleteUserData(string name, string key)
        {
            ServiceChannel.DeleteUserData(name, key);
        }
        #endregion User Data

        #region Statistics
        public Statistic[] GetStatistics()
        {
                // Each R2012 statistic in the reply is mapped to a currency Statistic.
                return Contracts.DataMemberTranslator<Contracts.R2012.Statistic>.Instance().ToCurrencyArray<Contracts.Currency.Statistic>(ServiceChannel.GetStatistics());
        }

        public Contracts.Currency.Statistics GetStatisticsByFolderLocalPath(String path)
        {
                return Contracts.DataMemberTranslator<Contracts.R2012.Statistics>.Instance().ToCurrency<Contracts.Currency.Statistics>(ServiceChannel.GetStatisticsByFolderLocalPath(path));
        }

        public Contracts.Currency.Statistics GetStatisticsByFolderId(Guid guid)
        {
            return Contracts.DataMemberTranslator<Contracts.R2012.Statistics>.Instance().ToCurrency<Contracts.Currency.Statistics>(ServiceChannel.GetStatisticsByFolderId(guid));
        }
        #endregion Statistics

        #region Configuration

        public ContentSource GetConfiguration()
        {
            // The service's VDrive configuration is mapped to the client's ContentSource type.
            return Contracts.DataMemberTranslator<Contracts.R2012.VDrive>.Instance().ToCurrency<ContentSource>(ServiceChannel.GetVDriveConfiguration());
        }
        #endregion Configuration

        #region SupportedEntityClasses
        public EntityClass[] GetSupportedEntityClasses()
        {
            return Contracts.DataMemberTranslator<Contracts.R2012.EntityClass>.Instance().ToCurrencyArray<Contracts.Currency.EntityClass> (
                 ServiceChannel.GetSupportedEntityClasses());
        }

        public string[] GetBasicSearchProperties()
        {
            return ServiceChannel.GetBasicSearchProperties();
        }

        #endregion SupportedEntityClasses

        #region Content Service Display Name
        public void SetContentSourceDisplayName(string name)
        {
            // The display name is passed straight to the service's SetVDriveDisplayName.
            ServiceChannel.SetVDriveDisplayName(name);
        }
        #endregion Content Service Display Name

        #region Content Service Ping
        public bool Ping()
        {
            // A service that cannot be reached surfaces as an exception from the channel, not as
            // false.
            return ServiceChannel.Ping();
        }
        #endregion Content Service Ping

        #region Content Service GetQueuedObjectJobCount
        public int GetQueuedObjectJobCount()
        {
            return ServiceChannel.GetQueuedObjectJobCount();
        }
        #endregion GetQueuedObjectJobCount

        #region Content Service GetChildFolders (gets Root folders when no path is specified)
        public Folder[] GetChildFolders(Folder parent)
        {
            return Contracts.DataMemberTranslator<Contracts.R2012.Folder>.Instance().ToCurrencyArray<Contracts.Currency.Folder>(
                ServiceChannel.GetChildFolders(Contracts.DataMemberTranslator<Contracts.R2012.Folder>.Instance().ToService<Contracts.R2012.Folder>(parent)));
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Goes through the ChannelFactory property, so a factory that is not Opened is first
        /// replaced by a new one and then closed. m_ServiceChannel is not closed here.
        /// </summary>
        public void Dispose()
        {
            ServiceChannelFactory<Contracts.R2012.IClientContentContract>.SafeCloseAndDispose(ChannelFactory);
        }

        #endregion

        #region file type extraction settings

        public FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings()
        {
            // Builds a fixed list of two file types locally, without calling the service. Both are
            // enabled, with deep and full indexing unsupported. A new array is built on every
            // call, so callers may change it.
            Connect.Service.Contracts.Currency.FileTypeExtractionSettings[] retArr = new Connect.Service.Contracts.Currency.FileTypeExtractionSettings[]
            {
                new Connect.Service.Contracts.Currency.FileTypeExtractionSettings()
                {
                    FileExtension = "DWG",
                    FriendlyName = "AutoCAD Drawing",
                    Enabled = true,
                    DeepIndexStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported,
                    FullContentsStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported,
                    ExtractorSignature = new Connect.Service.Contracts.Currency.ExtractorSignature()
                    {
                        Name = "AutoCAD",
                        FriendlyName = Resource.ContentServiceAutoCADExtractor,
                        Version = new System.Version(0,9,0)
                    },
                    ExtractorRegistration = new Connect.Service.Contracts.Currency.ExtractorRegistration()
                    {
                        ExtractorTypeName = String.Empty,
                        InitializationData = String.Empty
                    },
                    DeepIndexObjectTypeExtractionStatuses = new Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus[0]
                },
                new Connect.Service.Contracts.Currency.FileTypeExtractionSettings()
                {
                    FileExtension = "DWT",
                    FriendlyName = "AutoCAD Drawing Template",
                    Enabled = true,
                    DeepIndexStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported,
                    FullContentsStatus = Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported,
                    ExtractorSignature = new Connect.Service.Contracts.Currency.ExtractorSignature()
                    {
                        Name = "AutoCAD",
                        FriendlyName = Resource.ContentServiceAutoCADExtractor,
                        Version = new System.Version(0,9,0)
                    },
                    ExtractorRegistration = new Connect.Service.Contracts.Currency.ExtractorRegistration()
                    {
                        ExtractorTypeName = String.Empty,
                        InitializationData = String.Empty
                    },
                    DeepIndexObjectTypeExtractionStatuses = new Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus[0]
                },
            };
            return retArr;
        }

        /// <summary>
        /// Lookup, editing and removal of file-type settings are not available through this
        /// translator; CanEditFileTypeExtractionSettings reports false to match.
        /// </summary>
        public FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension)
        {
            throw new NotSupportedException();
        }

        public void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings)
        {
            throw new NotSupportedException();
        }

        public void RemoveFileType(string fileExtension)
        {
            throw new NotSupportedException();
        }

        #endregion

        public bool CanEditFileTypeExtractionSettings()
        {
            return false;
        }

        public bool CanSupportSubClassFiltering(string entityClass)
        {
            // Case-insensitive: "Connect.FileSystem.FileElement" returns true, and every other
            // class returns false.
            return string.Compare(entityClass, "connect.filesystem.fileelement", true) == 0;
        }

        public string GetEntitySubClass(string entityClass, string entitySubClass)
        {
            // For the file class, matched case-insensitively, the requested sub-class is ignored
            // and a fixed identifier is returned; any other class gets entitySubClass back
            // unchanged.
            if (String.Compare("connect.filesystem.file", entityClass, true) == 0)
            {
                return "FSSN_0B66AE4B-C7B0-40C8-B528-1123A95EA84D";
            }

            return entitySubClass;
        }

        #endregion
    }
    #endregion
}
