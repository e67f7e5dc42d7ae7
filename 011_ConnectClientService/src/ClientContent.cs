/*
 * ClientContent forwards each content-service call to a version-specific IClientContentTranslator
 * picked by host name. A static constructor fills one shared ServiceTranslatorManager from
 * configuration, so every instance draws on the same registry of versions and translator types.
 * Each instance fixes its translator and host name when it is constructed. Every forwarding method
 * catches any exception and passes it to GeneralExceptionHandling. That method rewraps service
 * faults and communication failures with host-specific messages, then either rethrows or lets the
 * static ExceptionHandler absorb the error, in which case the caller gets a fallback value such as
 * null, false, -1, Guid.Empty or an empty string.
 */
using System;
using System.ServiceModel;

using Connect.Service.Contracts;
using Connect.Service.Contracts.Currency;
using System.Configuration;
using System.ServiceModel.Web;


namespace Connect.Client.Service
{
    /// <summary>
    /// Implements IClientContentTranslator itself, so callers can use it wherever a raw translator
    /// is expected and still get the uniform error handling.
    /// </summary>
    public class ClientContent : IClientContentTranslator
    {
        #region Properties

            /// <summary>
            /// Static and filled once by the static constructor, so all instances and GetVersion
            /// share the same set of registered versions.
            /// </summary>
            private static ServiceTranslatorManager<IClientContentTranslator> m_ServiceTranslatorMgr;
            /// <summary>
            /// Fixed per instance by the constructor; every public method goes through this
            /// translator and never reselects it.
            /// </summary>
            private IClientContentTranslator m_ServiceTranslator;
            /// <summary>
            /// Used for error message lookup and formatting, for the host carried on the wrapped
            /// exceptions, and to overwrite NetworkName in GetConfiguration.
            /// </summary>
            private string HostName { get; set; }
            /// <summary>
            /// When false, ExceptionHandler is bypassed and every exception reaching
            /// GeneralExceptionHandling is rethrown.
            /// </summary>
            private bool AllowErrorHandler { get; set; }

            /// <summary>
            /// Process-wide callback shared by all instances; assigning it changes error behaviour
            /// for every ClientContent object at once.
            /// </summary>
            public static ExceptionHandlerDelegate ExceptionHandler { get; set; }

        #endregion


        #region Constructors

            /// <summary>
            /// Return true to mark the exception as handled so the calling method returns its
            /// fallback value; return false to have it rethrown.
            /// </summary>
            public delegate bool ExceptionHandlerDelegate( Exception e );

            /// <summary>
            /// Runs once before the first use of the type; an exception here, for example from a
            /// malformed version string, surfaces as a TypeInitializationException.
            /// </summary>
            static ClientContent()
            {        
                // Initialize the ServiceTranslator Manager
                m_ServiceTranslatorMgr = new ServiceTranslatorManager<IClientContentTranslator>();
                foreach (Configuration.ServiceVersionElement sve in Configuration.ContentServers.Instance.SupportedServers)
                {
                    // Each configured element pairs a version string with a translator type name
                    // resolved through Type.GetType.
                    m_ServiceTranslatorMgr.RegisterVersions(new ServiceTranslator(new Version(sve.ServiceVersion), Type.GetType(sve.Class)));
                }
                // Set after every supported version has been registered.
                m_ServiceTranslatorMgr.DefaultVersion = new Version(Configuration.ContentServers.Instance.DefaultVersion);
            }
        
            /// <summary>
            /// Static, so the version for a host can be queried without creating an instance.
            /// </summary>
            public static string GetVersion( string hostname )
            {
                return m_ServiceTranslatorMgr.GetVersionByHost( hostname );
            }
            /// <summary>
            /// Defaults to allowing the error handler, so a registered ExceptionHandler gets a
            /// chance to absorb failures.
            /// </summary>
            public ClientContent( string hostname ): this (hostname, true)
            {
                
            }
            public ClientContent( string hostname, bool allowerrorhandler)
            {
                AllowErrorHandler = allowerrorhandler;
                HostName = hostname;
                // Chosen once from the host name; later calls reuse this translator.
                m_ServiceTranslator = m_ServiceTranslatorMgr.GetTranslatorByHost(hostname);
            }
        #endregion Constructors

        #region Private Methods

            /// <summary>
            /// Never returns normally unless ExceptionHandler was allowed, set, and returned true;
            /// in every other case an exception is thrown from the finally block.
            /// </summary>
            private void GeneralExceptionHandling( Exception ex )
            {
                Exception exception = ex;

                try
                {
                    // A typed service fault carries an error code in its Message, which is turned
                    // into a host-specific description.
                    if (ex is FaultException<Connect.Service.Contracts.ServiceFault>)
                    {
                        FaultException<ServiceFault> fault = ex as FaultException<ServiceFault>;
                        string errMessage = ServiceExceptionParser.GetErrorCodeDescription( HostName, fault.Message );

                        // Formatting happens only when a description was found and parameters
                        // exist. For example, a description "Item {0} missing" with Params { "A" }
                        // becomes "Item A missing".
                        if (!string.IsNullOrEmpty(errMessage) && fault.Detail.Params != null && fault.Detail.Params.Length > 0)
                        {
                            errMessage = string.Format( errMessage, fault.Detail.Params );
                        }

                        // The server's inner exception details are rebuilt into a local exception
                        // when present and become the inner exception of the CEException.
                        exception = ( fault.Detail.InnerException != null ) ? Utils.CreateExceptionFromExceptionDetails(fault.Detail.InnerException) : null;
                        exception = new CEException(errMessage, exception, HostName);
                    }
                    else if (ex is EndpointNotFoundException)
                    {
                        EndpointNotFoundException infEx = ex as EndpointNotFoundException;
                        // Uses a fixed error code whose description takes the host name as its {0}
                        // argument.
                        string errMessage = string.Format(ServiceExceptionParser.GetErrorCodeDescription(HostName, "ContentServiceErrCode:1:ConnectionFailure"), HostName);
                        exception = new CECommunicationException(errMessage, infEx, HostName);
                    }
                    else if (ex is CommunicationException && !(exception is CECommunicationException)) // This is a master catch to cover exceptions that we are missing
                    {
                        // Exceptions of any other kind pass through unchanged and are rethrown as
                        // they are.
                        exception = new CECommunicationException(ex as CommunicationException, HostName);
                    }
                }
                finally
                {
                    // Switch Error Handler
                    // 1. If is not allowed then, throw exception
                    // 2. If the exception handler is invoked (and not handled) OR ErrorHandler is null then throw exception
                    if (AllowErrorHandler && ExceptionHandler != null && !string.IsNullOrEmpty(exception.Message))
                    {
                        // A false return from the handler means it declined the exception, so it
                        // is rethrown.
                        if (!ExceptionHandler.Invoke(exception))
                        {
                            throw exception;
                        }
                    }
                    else
                    {
                        throw exception;
                    }
                }
            }

        #endregion Private Methods

        public Uri GetServiceUri( )
        {
            try
            {
                // The fallback null below is reached only when ExceptionHandler accepted the
                // exception.
                return this.m_ServiceTranslator.GetServiceUri();
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return null;
        }
        public SearchResults Search( Query query )
        {
            try
            {
                // Returns null when the search failed and the handler absorbed the error.
                return this.m_ServiceTranslator.Search( query );
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public SearchResults BackgroundSearch(Query query)
        {
            try
            {
                // Same pattern as Search, calling the translator's background variant.
                return this.m_ServiceTranslator.BackgroundSearch(query);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return null;
        }
        public ManagedLocation[] GetManagedLocations()
        {
            try 
            {
                // A null result means failure absorbed by the handler, as distinct from an empty
                // array returned by the translator.
                return this.m_ServiceTranslator.GetManagedLocations();
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public void SetManagedLocation( string path, string description, string mappeddrive )
        {
            try
            {
                // Void operations simply return once the handler accepts the exception, so the
                // caller cannot tell success from an absorbed failure.
                this.m_ServiceTranslator.SetManagedLocation(path, description, mappeddrive);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
        }
        public void DeleteManagedLocation( string path )
        {
            try
            {
                // Failure is reported only through an exception or through ExceptionHandler.
                this.m_ServiceTranslator.DeleteManagedLocation(path);
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
        }
        public void UpdateManagedLocation( string path, string networkpath, string description, string mappeddrive )
        {
            try
            {
                // All four arguments are passed through unchanged to the translator.
                this.m_ServiceTranslator.UpdateManagedLocation(path, networkpath, description, mappeddrive);
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
        }
        public Folder[] GetChildFolders( string path )
        {
            try 
            {
                // Null is returned only after an absorbed failure.
                return this.m_ServiceTranslator.GetChildFolders( path );
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public Guid GetManagedFolderId( string id )
        {
            try
            {
                // Guid.Empty below marks a failure that the handler absorbed.
                return this.m_ServiceTranslator.GetManagedFolderId(id);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return Guid.Empty;
        }
        public Guid GetManagedFileId( string id )
        {
            try
            {
                // Same fallback rule as GetManagedFolderId.
                return this.m_ServiceTranslator.GetManagedFileId(id);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return Guid.Empty;
        }
        public string GetUserData(string name, string key)
        {
            try
            {
                // String.Empty is returned on absorbed failure, which cannot be told apart from a
                // stored empty value.
                return this.m_ServiceTranslator.GetUserData(name, key);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling( ex );
            }
            return String.Empty;
        }
        public void SetUserData(string name, string key, string userdata)
        {
            try
            {
                // Passes name, key and data straight through to the translator.
                this.m_ServiceTranslator.SetUserData(name, key, userdata);
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
        }
        public void DeleteUserData(string name, string key)
        {
            try
            {
                // Errors follow the shared handling path.
                this.m_ServiceTranslator.DeleteUserData(name, key);
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
        }
        public Statistic[] GetStatistics()
        {
            try
            {
                // Null is returned on absorbed failure.
                return this.m_ServiceTranslator.GetStatistics();
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public Statistics GetStatisticsByFolderLocalPath(string path)
        {
            try
            {
                // Looks up statistics by a local folder path.
                return this.m_ServiceTranslator.GetStatisticsByFolderLocalPath(path);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return null;
        }
        public Statistics GetStatisticsByFolderId(Guid guid)
        {
            try
            {
                // Looks up statistics by folder identifier.
                return this.m_ServiceTranslator.GetStatisticsByFolderId(guid);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return null;
        }    
        public ContentSource GetConfiguration()
        {
            try
            {
                ContentSource source = this.m_ServiceTranslator.GetConfiguration();

                // Do not rely on the HostName returned from the server, use the one set by the client.  
                // The one returned from the sever in LAN mode is the dns name which does not allow multiple sources
                // to be created on the same system.  So over-write the value with what we set.
                source.NetworkName = HostName;

                // Because NetworkName is replaced with the client's host name, callers always see
                // the host they connected with.
                return source;
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public EntityClass[] GetSupportedEntityClasses()
        {
            try
            {
                // Null is returned on absorbed failure.
                return this.m_ServiceTranslator.GetSupportedEntityClasses();
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }
            return null;
        }
        public string[] GetBasicSearchProperties()
        {
            try
            {
                // Null is returned on absorbed failure.
                return this.m_ServiceTranslator.GetBasicSearchProperties();
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
            return null;
        }
        public void SetContentSourceDisplayName(string name)
        {
            try
            {
                // Forwards the new display name to the translator.
                this.m_ServiceTranslator.SetContentSourceDisplayName(name);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }
        }
        
        #region Ping

            /// <summary>
            /// Convenience method for existing code, by default Ping
            /// will not throw an exception if the content source is
            /// not available
            /// </summary>        
            public bool Ping()
            {
                try
                {
                    // Any completed call counts as success; the translator's own result is not
                    // inspected.
                    this.m_ServiceTranslator.Ping();
                    return true;
                }
                catch ( Exception ex )
                {
                    GeneralExceptionHandling(ex);
                }
                // Reached only when the handler accepted the exception, so a failed ping yields
                // false instead of throwing.
                return false;
            }
            
        #endregion

        public int GetQueuedObjectJobCount( )
        {
            try
            {
                // The fallback -1 below separates an absorbed failure from a real count of zero.
                return this.m_ServiceTranslator.GetQueuedObjectJobCount();
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }

            return -1;
        }
        public FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings()
        {
            try
            {
                // Null is returned on absorbed failure.
                return this.m_ServiceTranslator.GetCurrentFileTypeExtractionSettings();
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return null;
        }
        public FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension( string fileExtension )
        {
            try
            {
                // Null is returned on absorbed failure.
                return this.m_ServiceTranslator.GetAllFileTypeExtractionSettingsByExtension(fileExtension);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return null;
        }
        public void SetFileTypeExtractionSettings( FileTypeExtractionSettings settings )
        {
            try
            {
                // Errors follow the shared handling path, and the method simply returns
                // afterwards.
                this.m_ServiceTranslator.SetFileTypeExtractionSettings(settings);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return;
        }
        public void RemoveFileType( string fileExtension )
        {
            try
            {
                // Errors follow the shared handling path, and the method simply returns
                // afterwards.
                this.m_ServiceTranslator.RemoveFileType(fileExtension);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return;
        }
        public bool CanEditFileTypeExtractionSettings()
        {
            try
            {
                // False is returned on absorbed failure as well as when editing is not allowed.
                return this.m_ServiceTranslator.CanEditFileTypeExtractionSettings();
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return false;
        }
        public bool CanSupportSubClassFiltering( string entityClass )
        {
            try
            {
                // False also results from an absorbed failure.
                return this.m_ServiceTranslator.CanSupportSubClassFiltering(entityClass);
            }
            catch ( Exception ex )
            {
                GeneralExceptionHandling( ex );
            }

            return false;
        }
        public string GetEntitySubClass(string entityClass, string entitySubClass)
        {
            try
            {
                // String.Empty is returned on absorbed failure.
                return this.m_ServiceTranslator.GetEntitySubClass(entityClass, entitySubClass);
            }
            catch (Exception ex)
            {
                GeneralExceptionHandling(ex);
            }

            return string.Empty;
        }
    }
}
