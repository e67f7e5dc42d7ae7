using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Connectivity.Request.Runtime.Serialization;
using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// What one execution of a request sees: its event arguments, its instance and named
    /// properties that the executor's notification targets pass between their hooks.
    /// </summary>
    public class RequestContext
    {
        private RuntimeServiceManager m_serviceManager;
        private Dictionary<string, object> m_properties = new Dictionary<string, object>();

        internal RequestContext(RuntimeServiceManager serviceManager, RequestEventArgs requestArgs, RequestInstance requestInstance)
        {
            m_serviceManager = serviceManager;
            RequestArgs = requestArgs;
            RequestInstance = requestInstance;
        }

        public RequestEventArgs RequestArgs { get; private set; }

        public RequestInstance RequestInstance { get; private set; }

        public void SetProperty(string key, object value)
        {
            m_properties[key] = value;
        }

        /// <summary>
        /// A key that was never set gives null.
        /// </summary>
        public object GetProperty(string key)
        {
            object value;
            m_properties.TryGetValue(key, out value);
            return value;
        }

        internal T GetService<T>()
        {
            return m_serviceManager.GetService<T>();
        }
    }

    /// <summary>
    /// One execution of a request: how long it took and what failed.
    /// </summary>
    public class RequestInstance
    {
        public RequestInstance(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }

        public TimeSpan ExecutionTime { get; internal set; }

        public RequestRuntimeException ExecutionException { get; internal set; }

        public RequestRuntimeException InputDataException { get; internal set; }

        /// <summary>
        /// The failure of the request itself, else the failure to write its input, else null.
        /// </summary>
        public Exception TopMostException()
        {
            return ExecutionException ?? InputDataException;
        }
    }

    /// <summary>
    /// An execution read from a recording, with the result and failure that were recorded.
    /// </summary>
    public class RecordedRequestInstance : RequestInstance
    {
        internal RecordedRequestInstance(Guid id, XElement recordedOutput)
            : base(id)
        {
            RecordedOutput = recordedOutput;
            RecordedExecutionExceptionMessage = string.Empty;
            RecordedExceptionExceptionTypeStr = string.Empty;
        }

        internal XElement RecordedOutput { get; private set; }

        public string RecordedExecutionExceptionMessage { get; internal set; }

        public string RecordedExceptionExceptionTypeStr { get; internal set; }

        public string ValidationWarningMessage { get; set; }

        /// <summary>
        /// True when the request's output now is the recorded one, element for element.
        /// </summary>
        public bool OutputMatches(IRequest request)
        {
            return RecordedOutput != null && XNode.DeepEquals(RecordedOutput, XElement.Parse(RequestSerializer.GetOutputData(request)));
        }
    }
}
