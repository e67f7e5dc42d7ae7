// Stand-in for the content server (README, "Stand-ins"): the 2013 client contract. This file
// holds the content source itself (ping, configuration, display name, entity classes), its
// managed locations and the clients' user data; ClientContentService.Index.cs holds the
// operations over the index of the managed locations.
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Connect.Logging;
using Connect.Service.Contracts.R2013;
using Connect.Shared.ResourcesAndLocale;
using Conversion = Connect.Service.Contracts.R2012.EntityClassConversionConstants;

namespace ContentService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class ClientContentService : IClientContentContract
    {
        /// <summary>The header in which the client names its UI culture (part 011's ContentMessageInspector).</summary>
        public const string LocaleHeaderName = "ContentExplorer.ClientLocaleName";
        public const string LocaleHeaderNamespace = "ContentExplorer";

        /// <summary>The file types the server indexes.</summary>
        private string[] FileExtensions
        {
            get { return m_server.Index.FileExtensions; }
        }

        /// <summary>The properties a basic (name) search looks at.</summary>
        public static readonly string[] BasicSearchProperties = { Properties.SysProp_Name_PropertyID };

        private readonly ContentServer m_server;

        public ClientContentService(ContentServer server)
        {
            m_server = server;
        }

        private ContentStore Store
        {
            get { return m_server.Store; }
        }

        #region Requests

        /// <summary>
        /// Runs one operation: reads the client's culture and answers in it, logs the call, and
        /// turns any failure that is not already a service fault into the catch-all fault.
        /// </summary>
        private T Call<T>(string operation, Func<T> body)
        {
            string locale = ClientLocale();
            m_server.OnRequestReceived(operation, locale);
            Logger.Debug(string.Format("{0} (client culture {1})", operation, locale == null ? "not sent" : locale == string.Empty ? "invariant" : locale));

            CultureInfo callerCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                if (!string.IsNullOrEmpty(locale))
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(locale);
            }
            catch (CultureNotFoundException e)
            {
                Logger.Warn(string.Format("{0}: unknown client culture {1}", operation, locale), e);
            }

            try
            {
                return body();
            }
            catch (FaultException fault)
            {
                Logger.Info(string.Format("{0}: {1}", operation, fault.Message));
                throw;
            }
            catch (Exception e)
            {
                Logger.Error(operation + " failed", e);
                throw ServiceFaults.FromException(e);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = callerCulture;
            }
        }

        private void Call(string operation, Action body)
        {
            Call(operation, () => { body(); return true; });
        }

        /// <summary>The culture name in the request's locale header; null when there is none.</summary>
        private static string ClientLocale()
        {
            OperationContext context = OperationContext.Current;
            if (context == null)
                return null;
            int index = context.IncomingMessageHeaders.FindHeader(LocaleHeaderName, LocaleHeaderNamespace);
            return index < 0 ? null : context.IncomingMessageHeaders.GetHeader<string>(index);
        }

        #endregion

        #region Content source

        public bool Ping()
        {
            return Call("Ping", () => true);
        }

        public ContentSource GetConfiguration()
        {
            return Call("GetConfiguration", () => new ContentSource
            {
                Name = Store.DisplayName,
                MachineName = Environment.MachineName,
                RemoteAdminAccess = false,
                LogFilePath = m_server.LogFilePath,
                ManageLocations = Store.Locations,
                FileExtensions = FileExtensions,
                BasicSearchProperties = BasicSearchProperties,
                ImageStoreLocation = m_server.ImageStoreLocation
            });
        }

        public void SetContentSourceDisplayName(string name)
        {
            Call("SetContentSourceDisplayName", () => Store.SetDisplayName(name));
        }

        public string[] GetBasicSearchProperties()
        {
            return Call("GetBasicSearchProperties", () => BasicSearchProperties);
        }

        /// <summary>
        /// Folders, files (a subclass per file type) and file elements (their subclasses come
        /// from the extractors of the file types).
        /// </summary>
        public EntityClass[] GetSupportedEntityClasses()
        {
            return Call("GetSupportedEntityClasses", () => new[]
            {
                new EntityClass
                {
                    SystemName = Conversion.CLASSNAME_FOLDER,
                    FriendlyName = "Folder",
                    SubClasses = new[] { SubClass(string.Empty, "Folder", "Folders", true) }
                },
                new EntityClass
                {
                    SystemName = Conversion.CLASSNAME_FILE,
                    FriendlyName = "File",
                    SubClasses = FileExtensions.Select(e => SubClass(e, e.ToUpperInvariant() + " file", "Files", true)).ToArray()
                },
                new EntityClass
                {
                    SystemName = Conversion.CLASSNAME_FILEELEMENT,
                    FriendlyName = "File element",
                    SubClasses = m_server.Extraction.GetAllFileTypeExtractionSettings().Where(s => s.Enabled)
                        .SelectMany(s => s.DeepIndexObjectTypeExtractionStatuses).GroupBy(o => o.SystemName.ToLowerInvariant()).Select(g => g.First())
                        .Select(o => SubClass(o.SystemName, o.FriendlyName, o.Category, o.IsContainer)).ToArray()
                }
            });
        }

        private static SubEntityClass SubClass(string systemName, string friendlyName, string category, bool isContainer)
        {
            return new SubEntityClass { SystemName = systemName, FriendlyName = friendlyName, Category = category, IsContainer = isContainer, Icons = new System.Drawing.Bitmap[0] };
        }

        #endregion

        #region Managed locations

        public ManagedLocation[] GetManagedLocations()
        {
            return Call("GetManagedLocations", () => Store.Locations);
        }

        public void SetManagedLocation(string path, string description, string mappeddrive)
        {
            Call("SetManagedLocation", () => { Store.SetLocation(path, description, mappeddrive); m_server.Reindex(); });
        }

        public void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive)
        {
            Call("UpdateManagedLocation", () => Store.UpdateLocation(path, networkpath, description, mappeddrive));
        }

        public void DeleteManagedLocation(string path)
        {
            Call("DeleteManagedLocation", () => { Store.DeleteLocation(path); m_server.Reindex(); });
        }

        #endregion

        #region User data

        public string GetUserData(string name, string key)
        {
            return Call("GetUserData", () => Store.GetUserData(name, key));
        }

        public void SetUserData(string name, string key, string userdata)
        {
            Call("SetUserData", () => Store.SetUserData(name, key, userdata));
        }

        public void DeleteUserData(string name, string key)
        {
            Call("DeleteUserData", () => Store.DeleteUserData(name, key));
        }

        #endregion
    }
}
