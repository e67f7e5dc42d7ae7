/*
 * Base for runtime services: it holds the property array passed at construction and a state that
 * starts as Stopped and is toggled by Start and Stop. Subclasses override Start and Stop and call
 * the base to record the state. Before work that needs a running service, they call CheckStarted.
 * ServiceProperty is a name/value pair that is fixed once constructed.
 */
using System;
using System.Linq;
using Connect.Client.ClientFramework.Core.Extensions;

namespace Connect.Client.ClientFramework.Core.Services
{
    public class ServiceProperty { 
        protected string m_name = string.Empty;
        protected string m_val  = string.Empty;

        public ServiceProperty(string name, string val) {  
            m_name = name;
            m_val = val;
        }

        public string Name { get { return m_name; } }
        public string Value { get { return m_val; } }
    }

    public class RuntimeService : IRuntimeService
    {
        private ServiceRuntimeState m_state;

        private ServiceProperty[]  m_properties;

        
        public RuntimeService(ServiceProperty[] properties)
        {
            m_properties = properties;
            m_state = ServiceRuntimeState.Stopped;
        }

        public ServiceRuntimeState State { get { return m_state; } }

        /// <summary>
        /// Returns a copy, so callers can't replace entries in the stored array.
        /// </summary>
        public ServiceProperty[] Properties { get { return m_properties.ToArray(); } }

        public virtual void Start()
        {
            m_state = ServiceRuntimeState.Started;
        }

        public virtual void Stop()
        {
            m_state = ServiceRuntimeState.Stopped;
        }

        protected void CheckStarted()
        {
            // The message is formatted with GetType().FullName, so it names the concrete subclass.
            if(State != ServiceRuntimeState.Started)
                throw new InvalidOperationException(string.Format(Resources.Resources.ServiceMustBeStarted, GetType().FullName));
        }

    }
}
