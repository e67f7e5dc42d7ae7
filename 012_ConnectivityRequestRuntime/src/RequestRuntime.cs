using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Connectivity.Request.Runtime.Util;
using Connectivity.Request.Runtime.Threading;
using Connectivity.Request.Runtime.Services;
using Connectivity.Request.Runtime.Configuration;

namespace Connectivity.Request.Runtime
{
    public class RequestRuntime
    {
        #region Events

        /// <summary>
        /// Script beginning event.
        /// </summary>
        public event EventHandler<ScriptEventArgs> ScriptBegin;

        /// <summary>
        /// Script finished event.
        /// </summary>
        public event EventHandler<ScriptEventArgs> ScriptEnd;

        /// <summary>
        /// Request beginning event.
        /// </summary>
        public event EventHandler<RequestEventArgs> RequestBegin;

        /// <summary>
        /// Request finished event.
        /// </summary>
        public event EventHandler<RequestResultEventArgs> RequestEnd;

        /// <summary>
        /// Fires script begin event.
        /// </summary>
        /// <param name="scriptArgs"></param>
        internal void FireScriptBeginEvent(ScriptEventArgs scriptArgs)
        {
            // Fire begin event
            if (ScriptBegin != null)
                ScriptBegin(this, scriptArgs);
        }

        /// <summary>
        /// Fires script end event.
        /// </summary>
        /// <param name="scriptArgs"></param>
        internal void FireScriptEndEvent(ScriptEventArgs scriptArgs)
        {
            // Fire ended event
            if (ScriptEnd != null)
                ScriptEnd(this, scriptArgs);
        }

        /// <summary>
        /// Fires request begin event.
        /// </summary>
        /// <param name="requestArgs"></param>
        internal void FireRequestBeginEvent(RequestEventArgs requestArgs)
        {
            if (RequestBegin != null)
                RequestBegin(this, requestArgs);
        }

        /// <summary>
        /// Fires request end event.
        /// </summary>
        /// <param name="resultArgs"></param>
        internal void FireRequestEndEvent(RequestResultEventArgs resultArgs)
        {
            if (RequestEnd != null)
                RequestEnd(this, resultArgs);
        }
        #endregion

        private List<IRequestLibrary> m_iRequestLibrary = new List<IRequestLibrary>();

        /// <summary>
        /// Runtime constructor
        /// </summary>
        public RequestRuntime()
        {
            m_serviceManager = new RuntimeServiceManager(this);
            Properties = new RuntimeProperties();
        }

        public RequestExecutor CreateExecutor()
        {
            return new RequestExecutor(this, m_serviceManager);
        }

        /// <summary>
        /// Create recorder specifying the script path.
        /// </summary>
        /// <param name="scriptPath"></param>
        /// <returns></returns>
        public RequestRecorder CreateRecorder(string scriptPath)
        {
            return new RequestRecorder(this, m_serviceManager, scriptPath, false);
        }


        /// <summary>
        /// Create player with specified script path without and replay summary generation.
        /// </summary>
        public RequestPlayer CreatePlayer(string scriptPath)
        {
            // No summary path, no compatibility check, validation on, no rebaseline recording.
            return CreatePlayer(scriptPath, null, false, true, null);// no rebaseline
        }

        /// <summary>
        /// Create player object with specified script source to replay and script destination to store replay summary
        /// </summary>
        /// <param name="scriptPath"></param>
        /// <param name="replaySummaryPath"></param>
        /// <returns></returns>
        public RequestPlayer CreatePlayer(string scriptPath, string replaySummaryPath)
        {
            return CreatePlayer(scriptPath, replaySummaryPath, false, true, null); // no rebaseline
        }

        /// <summary>
        /// Create player object with specified source script, replay summary path, 
        /// </summary>
        /// <param name="scriptPath"></param>
        /// <param name="replaySummaryPath"></param>
        /// <param name="validateResults"></param>
        /// <param name="recordScriptPath"></param>
        /// <returns></returns>
        public RequestPlayer CreatePlayer(string scriptPath, string replaySummaryPath, bool checkCompatibility, bool validateResults, string recordScriptPath)
        {
            return new RequestPlayer(this, m_serviceManager, scriptPath, replaySummaryPath, checkCompatibility, validateResults, recordScriptPath);
        }

        /// <summary>
        /// Creates a summary of any errors found after executing requests from a recorded request package against the request library
        /// </summary>
        /// <param name="recordedScriptPath">The path to the recorded request package</param>
        /// <param name="compatibilitySummaryPath">The path to the generated compatability summary. Note that this will create a file at the specified path</param>
        public CompatibilityEnum CheckRecordScriptCompatibility(string recordedScriptPath, string compatibilitySummaryPath)
        {
            ScriptCompatibilityChecker checker = new ScriptCompatibilityChecker(m_serviceManager, recordedScriptPath, compatibilitySummaryPath);
            return checker.Check();
        }

        /// <summary>
        /// Adds a property to this RequestRuntime
        /// </summary>
        /// <param name="key">The key for the property</param>
        /// <param name="value">The value for the property</param>
        public void AddProperty(string key, string value)
        {
            Properties.AddProperty(key, value);
        }

        /// <summary>
        /// Gets a value from this RequestRuntime
        /// </summary>
        /// <param name="key">The key of the property to get</param>
        /// <returns></returns>
        public string GetProperty(string key)
        {
            return Properties.GetProperty(key);
        }

        /// <summary>
        /// Gets the properties of this RequestRuntime
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetProperties()
        {
            return Properties.GetProperties();
        }

        internal RuntimeProperties Properties { get; private set; }

        /// <summary>
        /// Stops services.
        /// </summary>
        public void Stop()
        {
            m_serviceManager.Stop();
            SendRequestLibraryNotification(ReqLibNotificationEnum.Stop);
        }

        /// <summary>
        /// Starts services.
        /// </summary>
        public void Start()
        {
            // Libraries are registered and told to start before services start; Stop reverses
            // this, stopping services first.
            RegisterLibraries();
            SendRequestLibraryNotification(ReqLibNotificationEnum.Start);
            m_serviceManager.Start();
        }

        /// <summary>
        /// Adds service to the service manager.
        /// </summary>
        /// <param name="service">Runtime service.</param>       
        /// <param name="type">Runtime service type to map.</param>       
        internal void AddService(IRequestRuntimeService service, Type type)
        {
            m_serviceManager.AddService(service, type);
        }

        /// <summary>
        /// Gets service object of type specified.
        /// </summary>
        /// <typeparam name="T">Type of service object.</typeparam>
        /// <returns>Runtime service object.</returns>
        internal T GetService<T>()
        {
            return m_serviceManager.GetService<T>();
        }

        /// <summary>
        /// Registers the requests and request libraries of a library assembly with the runtime.
        /// </summary>
        /// <param name="libraryElement">Request library configuration element.</param>
        private void RegisterLibrary(RequestLibraryElement libraryElement)
        {
            // Each library is loaded with Assembly.Load, so the configured name must resolve to an
            // assembly the runtime can load.
            IRequestRegistryService m_registryService = this.GetService<IRequestRegistryService>();

            Type reqType = typeof(IRequest);
            Type irReqLibType = typeof(IRequestLibrary);

            try
            {
                Assembly libraryAssembly = Assembly.Load(libraryElement.Assembly);
                Type[] typeArray = libraryAssembly.GetTypes();

                for (int ix = 0; ix < typeArray.Length; ++ix)
                {
                    // Abstract types are skipped because neither requests nor libraries can be
                    // instantiated from them.
                    if (typeArray[ix].IsAbstract)
                        continue;

                    // Identify versioned requests
                    if (typeArray[ix].GetInterface(reqType.Name) != null)
                    {
                        // Register versioned request - get request URI for request
                        object[] attrObjArray = typeArray[ix].GetCustomAttributes(typeof(Attributes.RequestAttribute), false);
                        // Any non-abstract request type without a RequestAttribute stops the whole
                        // library load.
                        if (attrObjArray == null || attrObjArray.Length == 0)
                            throw new Exception(string.Format("Request in library '{0}' does not have a RequestAttribute.", libraryElement.Assembly));
                        Attributes.RequestAttribute requestAttr = (Attributes.RequestAttribute)attrObjArray[0];
                        // Keyed by the attribute Id; a later type with the same Id overwrites the
                        // earlier registration.
                        m_registryService[requestAttr.Id.ToString()] = typeArray[ix];
                    }
                    else if (typeArray[ix].GetInterface(irReqLibType.Name) != null)
                    {
                        // The true argument allows non-public parameterless constructors.
                        IRequestLibrary irReqLib = (IRequestLibrary)Activator.CreateInstance(typeArray[ix], true);

                        // Contains uses the library's equality, so a fresh instance is only
                        // skipped if the type overrides Equals; calling Start twice can add
                        // duplicates.
                        if (!m_iRequestLibrary.Contains(irReqLib))
                            m_iRequestLibrary.Add(irReqLib);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any load or registration error is wrapped as a LoadLibrary runtime exception,
                // with the original as inner exception.
                throw new RequestRuntimeException(string.Empty, ex, RequestRuntimeExceptionEnum.LoadLibrary);
            }
        }

        /// <summary>
        /// Register requests within all assemblies that are speified in the configuration.
        /// </summary>
        private void RegisterLibraries()
        {
            RequestLibraryConfig.Instance.Libraries.Cast<RequestLibraryElement>().Do(x =>
            {
                RegisterLibrary(x);
            });
        }

        private enum ReqLibNotificationEnum
        {
            Start = 0,
            Stop
        }

        private void SendRequestLibraryNotification(ReqLibNotificationEnum type)
        {
            // Libraries are notified in registration order.
            foreach (IRequestLibrary ir in m_iRequestLibrary)
            {
             
                if (type == ReqLibNotificationEnum.Start)
                    ir.RequestRuntimeStart();
                else if (type == ReqLibNotificationEnum.Stop)
                    ir.RequestRuntimeStop();
            }

        }

 
        #region Member vars
        private RuntimeServiceManager m_serviceManager;
        #endregion
    }
}
