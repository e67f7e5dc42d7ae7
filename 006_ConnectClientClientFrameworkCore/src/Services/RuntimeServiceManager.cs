/*
 * Holds runtime services keyed by the interface type they were registered under. Load reads each
 * entry from RuntimeServiceConfig, builds the service from its type names and properties, and
 * registers it. Start then starts every service and Stop stops them. GetService<T> looks a service
 * up by typeof(T) and returns null when none is registered.
 */
using System;
using System.Collections.Generic;
using Connect.Client.ClientFramework.Core.Configuration;
using Connect.Client.ClientFramework.Core.Extensions;
using Connect.Client.ClientFramework.Currency.Exceptions;
using System.Linq;

namespace Connect.Client.ClientFramework.Core.Services
{
    public class RuntimeServiceManager
    {
        private static RuntimeServiceManager _mgr;
        public static RuntimeServiceManager Instance 
        { 
            get
            {
                if(_mgr == null)
                {
                    _mgr = new RuntimeServiceManager();
                }
                return _mgr;
            }
        }

        private Dictionary<Type, IRuntimeService> m_services = new Dictionary<Type, IRuntimeService>();

        public RuntimeServiceManager()
        {        
        }

        public void Stop()
        {
            // Reverse buffers the entries, so services stop in the reverse of the dictionary's
            // enumeration order.
            m_services.Reverse().Do(x => x.Value.Stop());
        }

        public void Load()
        {
            RuntimeServiceConfig.Instance.Services.Cast<RuntimeServiceElement>().Do(x => LoadService(x));
        }

        public void Start()
        {
            m_services.Do(x => x.Value.Start());
        }

        internal void LoadService(RuntimeServiceElement serviceElement)
        {
            Type concreteService = null;
            Type _interface = null;

            try
            {
                // Both names resolve case-insensitively and must load; a failure is rethrown as a
                // ClientFrameworkException that wraps the original.
                concreteService = Type.GetType(serviceElement.Type, true, true);
                _interface = Type.GetType(serviceElement.Interface, true, true);
            }
            catch(Exception ex)
            {
                throw new ClientFrameworkException(Resources.Resources.RuntimeServiceRegistrationError_Loading, ex);
            }

            // Matching uses the interface's simple name, and a type lacking it is rejected before
            // any instance is created.
            if (_interface != null && concreteService.GetInterface(_interface.Name) == null)
            {
                throw new ClientFrameworkException(Resources.Resources.RuntimeServiceRegistrationError_InterfaceNotImplemented, concreteService.Name, _interface.Name);
            }

            var properties = serviceElement.ServiceProperties.ToArray();
            // The concrete type needs a constructor taking one ServiceProperty array, as
            // RuntimeService has.
            var activeServiceObj = (IRuntimeService)Activator.CreateInstance(concreteService, new object[] { properties });
            AddService(activeServiceObj, _interface);
        }

        internal void AddService(IRuntimeService service, Type type)
        {
            // A second service for the same interface throws, naming the interface, the registered
            // service type and the rejected one.
            if(m_services.ContainsKey(type))
            {
                throw new ClientFrameworkException(Resources.Resources.RuntimeServiceRegistrationError_AlreadyRegistered, type.Name, m_services[type].GetType().Name, service.GetType().Name);
            }
            m_services.Add(type, service);
        }


        internal object GetService(Type t)
        {
            if(!m_services.ContainsKey(t))
            {
                return null;
            }
            return m_services[t];
        }

        public T GetService<T>()
        {
            Type interfaceType = typeof(T);
            return (T)GetService(interfaceType);
        }
    }
}
