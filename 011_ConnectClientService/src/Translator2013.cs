/*
 * Adapts the 2013 content service contract to the client's Currency contract types, so callers
 * work with one set of types. Each public call takes a channel from ServiceChannel, which takes
 * the factory from ChannelFactory. Both properties share one lock, and each rebuilds its object
 * when it is missing or no longer usable. Most methods convert arguments with
 * DataMemberTranslator.ToService, call the matching service operation, and convert the reply with
 * ToCurrency or ToCurrencyArray. The rest pass plain values through. The factory carries
 * ContentMessageInspectorBehavior, so requests pick up the client UI culture header that inspector
 * adds.
 */
using System;
using Connect.Service.Contracts.R2013;
using Connect.Service.Contracts.Currency;
using Connect.Service.Contracts;
using System.ServiceModel;

namespace Connect.Client.Service
{
    class Translator2013 : IClientContentTranslator, IDisposable
    {
        /// <summary>
        /// Guards m_ChannelFactory, m_Channel and m_ChannelOwner. It is held only while a factory
        /// or channel is obtained, not during the service call made on the returned channel.
        /// </summary>
        private object lockobj = new object();
        /// <summary>
        /// Host given to every factory this object builds, so a rebuilt factory targets the same
        /// host.
        /// </summary>
        string m_hostname;
        ServiceChannelFactory<IClientContentContract> m_ChannelFactory;
        IClientContentContract m_Channel;
        /// <summary>
        /// Factory that created m_Channel. ServiceChannel compares it with the current factory to
        /// tell when the factory was replaced and the cached channel must be dropped.
        /// </summary>
        ServiceChannelFactory<IClientContentContract> m_ChannelOwner;

        public Translator2013(string hostname)
        {
            m_hostname = hostname;
        }

        private ServiceChannelFactory<IClientContentContract> ChannelFactory
        {
            get
            {
                lock (lockobj)
                {
                    // A factory in any state other than Opened is closed, disposed and replaced by
                    // a new one for the same host, carrying the culture inspector behaviour.
                    if (m_ChannelFactory == null || m_ChannelFactory.State != CommunicationState.Opened)
                    {
                        if (m_ChannelFactory != null)
                            ServiceChannelFactory<IClientContentContract>.SafeCloseAndDispose(m_ChannelFactory);
                        //We need to change the HTTP transport spec to find our services as we fix bug to support
                        //dynamic ports
                        m_ChannelFactory = new ServiceChannelFactory<IClientContentContract>(typeof(IClientContentContract).FullName, Connectivity.Request.Runtime.Util.ConfigUtil.GetConfiguration, m_hostname, new ContentMessageInspectorBehavior());
                    }
                    return m_ChannelFactory;

                }
            }
        }

        /// <summary>
        /// The channel is created from the current factory and reused until it faults, closes
        /// or the factory is replaced.
        /// </summary>
        private IClientContentContract ServiceChannel
        {
            get
            {
                lock (lockobj)
                {
                    // ChannelFactory takes lockobj again. A C# lock is re-entrant for the same
                    // thread, so this nested acquire does not block. Reading it may replace the
                    // factory, and the owner check below then notices.
                    ServiceChannelFactory<IClientContentContract> factory = ChannelFactory;
                    ICommunicationObject current = m_Channel as ICommunicationObject;
                    // Example: the last call faulted the channel, so its State is Faulted and
                    // fails the Created/Opening/Opened test. The channel is aborted, and a new one
                    // is created and opened from the current factory. A channel from a replaced
                    // factory is renewed the same way even while still Opened.
                    if (m_Channel == null || factory != m_ChannelOwner || (current != null && current.State != CommunicationState.Created && current.State != CommunicationState.Opening && current.State != CommunicationState.Opened))
                    {
                        // Abort ends the channel at once without the graceful close exchange,
                        // which a faulted channel cannot complete.
                        if (current != null)
                            current.Abort();
                        m_Channel = factory.CreateChannel();
                        // Opened once here, so the endpoint's behaviours are applied once and
                        // not again on each call through a channel left in Created.
                        ((ICommunicationObject)m_Channel).Open();
                        // Set only after Open succeeds. If Open throws, m_Channel holds the
                        // unopened channel while the owner stays stale, so the next access aborts
                        // and replaces it.
                        m_ChannelOwner = factory;
                    }
                    return m_Channel;
                }
            }
        }

        /// <summary>
        /// Reads the listen URI from the factory's endpoint without going through ServiceChannel.
        /// </summary>
        public Uri GetServiceUri()
        {
            return ChannelFactory.Endpoint.ListenUri;
        }

        /// <summary>
        /// The Currency query is mapped to an R2013 Query and sent with Search. The R2013
        /// SearchResults reply is then mapped back to the Currency type.
        /// </summary>
        public Connect.Service.Contracts.Currency.SearchResults Search(Connect.Service.Contracts.Currency.Query query)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.SearchResults>.Instance().ToCurrency<Connect.Service.Contracts.Currency.SearchResults>(ServiceChannel.Search(Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Query>.Instance().ToService<Connect.Service.Contracts.R2013.Query>(query)));
        }

        /// <summary>
        /// Same conversions as Search, but calls the InternalSearch operation.
        /// </summary>
        public Connect.Service.Contracts.Currency.SearchResults BackgroundSearch(Connect.Service.Contracts.Currency.Query query)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.SearchResults>.Instance().ToCurrency<Connect.Service.Contracts.Currency.SearchResults>(ServiceChannel.InternalSearch(Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Query>.Instance().ToService<Connect.Service.Contracts.R2013.Query>(query)));
        }

        /// <summary>
        /// Array replies go through ToCurrencyArray rather than ToCurrency.
        /// </summary>
        public Connect.Service.Contracts.Currency.ManagedLocation[] GetManagedLocations()
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.ManagedLocation>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.ManagedLocation>(ServiceChannel.GetManagedLocations());
        }

        /// <summary>
        /// Managed-location edits pass their strings straight through, since plain values need no
        /// translation.
        /// </summary>
        public void SetManagedLocation(string path, string description, string mappeddrive)
        {
            ServiceChannel.SetManagedLocation(path, description, mappeddrive);
        }

        public void DeleteManagedLocation(string path)
        {
            ServiceChannel.DeleteManagedLocation(path);
        }

        public void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive)
        {
            ServiceChannel.UpdateManagedLocation(path, networkpath, description, mappeddrive);
        }

        public Connect.Service.Contracts.Currency.Folder[] GetChildFolders(string path)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Folder>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Folder>(ServiceChannel.GetChildFolders(path));
        }

        public Guid GetManagedFolderId(string path)
        {
            return ServiceChannel.GetManagedFolderId(path);
        }

        public Guid GetManagedFileId(string path)
        {
            return ServiceChannel.GetManagedFileId(path);
        }

        public string GetUserData(string name, string key)
        {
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

        public Connect.Service.Contracts.Currency.Statistic[] GetStatistics()
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Statistic>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Statistic>(ServiceChannel.GetStatistics());
        }

        /// <summary>
        /// The client's folder-local-path lookup maps onto the service's GetStatisticsByPath
        /// operation.
        /// </summary>
        public Connect.Service.Contracts.Currency.Statistics GetStatisticsByFolderLocalPath(string path)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Statistics>.Instance().ToCurrency<Connect.Service.Contracts.Currency.Statistics>(ServiceChannel.GetStatisticsByPath(path));
        }

        /// <summary>
        /// The folder id is passed unchanged to GetStatisticsById.
        /// </summary>
        public Connect.Service.Contracts.Currency.Statistics GetStatisticsByFolderId(Guid guid)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.Statistics>.Instance().ToCurrency<Connect.Service.Contracts.Currency.Statistics>(ServiceChannel.GetStatisticsById(guid));
        }

        public Connect.Service.Contracts.Currency.ContentSource GetConfiguration()
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.ContentSource>.Instance().ToCurrency<Connect.Service.Contracts.Currency.ContentSource>(ServiceChannel.GetConfiguration());
        }

        public Connect.Service.Contracts.Currency.EntityClass[] GetSupportedEntityClasses()
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.EntityClass>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.EntityClass>(ServiceChannel.GetSupportedEntityClasses());
        }
        public string[] GetBasicSearchProperties()
        {
            return ServiceChannel.GetBasicSearchProperties();
        }
        public void SetContentSourceDisplayName(string name)
        {
            ServiceChannel.SetContentSourceDisplayName(name);
        }

        /// <summary>
        /// Like every call, Ping goes through ServiceChannel and may first build or replace the
        /// factory and channel. Communication failures are not caught here and reach the caller.
        /// </summary>
        public bool Ping()
        {
            return ServiceChannel.Ping();
        }

        public int GetQueuedObjectJobCount()
        {
            return ServiceChannel.GetQueuedObjectJobCount();
        }

        /// <summary>
        /// Dispose obtains the factory through the ChannelFactory property, so it takes the lock
        /// and follows the same rebuild rule before closing and disposing.
        /// </summary>
        public void Dispose()
        {
            ServiceChannelFactory<IClientContentContract>.SafeCloseAndDispose(ChannelFactory);
        }

        public Connect.Service.Contracts.Currency.FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings()
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.FileTypeExtractionSettings>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.FileTypeExtractionSettings>(ServiceChannel.GetCurrentFileTypeExtractionSettings());
        }

        public Connect.Service.Contracts.Currency.FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension)
        {
            return Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.FileTypeExtractionSettings>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.FileTypeExtractionSettings>(ServiceChannel.GetAllFileTypeExtractionSettingsByExtension(fileExtension));
        }

        /// <summary>
        /// Translation runs the other way here: the Currency settings are mapped to R2013 with
        /// ToService before the call.
        /// </summary>
        public void SetFileTypeExtractionSettings(Connect.Service.Contracts.Currency.FileTypeExtractionSettings settings)
        {
            ServiceChannel.SetFileTypeExtractionSettings(Connect.Service.Contracts.DataMemberTranslator<Connect.Service.Contracts.R2013.FileTypeExtractionSettings>.Instance().ToService<Connect.Service.Contracts.R2013.FileTypeExtractionSettings>(settings));
        }

        public void RemoveFileType(string fileExtension)
        {
            ServiceChannel.RemoveFileType(fileExtension);
        }

        /// <summary>
        /// A constant answer, given without asking the service.
        /// </summary>
        public bool CanEditFileTypeExtractionSettings()
        {
            return true;
        }


        public bool CanSupportSubClassFiltering(string entityClass)
        {
            // IContentTranslator Interface only went out to version2014
            // This is for backwards compatibility.
            return true;
        }

        public string GetEntitySubClass(string entityClass, string entitySubClass)
        {
            // IContentTranslator Interface only went out to version2014
            // This is for backwards compatibility.
            return entitySubClass;
        }
    }
}
