namespace Connectivity.Request.Runtime.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Connectivity.Request.Runtime.Configuration;
    using Connectivity.Request.Runtime.Extensions;
    using Connectivity.Request.Runtime.Util;

    /// <summary>
    /// The Services Manager to control the overall Services defined in the App.config file located within the
    /// Connect.Request.Runtime.dll.
    /// Users can increase the environment 'exposure' by de-centralizing, adding, subtracting control of services.
    /// </summary>
    public class RuntimeServiceManager
    {
        private RequestRuntime m_requestRuntime;
        private Dictionary<Type, IRequestRuntimeService> m_services = new Dictionary<Type, IRequestRuntimeService>();

        internal RuntimeServiceManager(RequestRuntime requestRuntime)
        {
            m_requestRuntime = requestRuntime;
            // Every service in configuration is loaded when the manager is built; a failure in one
            // throws and stops the manager from being created.
            Connectivity.Request.Runtime.Util.Actions.Do<RuntimeServiceElement>(from RuntimeServiceElement x in RuntimeServiceConfig.Instance.Services select x, (RuntimeServiceElement x) => { this.LoadService(x); });
        }

        internal RequestRuntime RequestRuntime
        {
            get { return m_requestRuntime; }
        }

        internal void Stop()
        {
            Connectivity.Request.Runtime.Util.Actions.Do<KeyValuePair<Type, IRequestRuntimeService>>(this.m_services, x => x.Value.Stop());
        }

        internal void Start()
        {
            Connectivity.Request.Runtime.Util.Actions.Do<KeyValuePair<Type, IRequestRuntimeService>>(this.m_services, x => x.Value.Start());
        }

        internal void LoadService(RuntimeServiceElement serviceElement)
        {
            Type serviceType = Type.GetType(serviceElement.Type);
            // When Interface is not given, interfaceType is null and the service type becomes the
            // registration key below.
            Type interfaceType = Type.GetType(serviceElement.Interface);

            if (interfaceType != null)
            {
                // The interface is matched by its simple name only, so two interfaces with the
                // same name in different namespaces both pass.
                if (serviceType.GetInterface(interfaceType.Name) == null)
                {
                    // The service type does not implement the interface specified in the configuration.
                    throw new Exception("Service Registration Error: Service " + serviceType.Name +
                        " does not implement interface " + interfaceType.Name);
                }
            }

            RequestServiceProperty[] properties = serviceElement.ServiceProperties.ToArray();

            // Each service type must have a constructor that takes a RequestServiceProperty array.
            IRequestRuntimeService serviceInstance = (IRequestRuntimeService)Activator.CreateInstance(serviceType, new object[] { properties });

            // Set the RequestRuntime in the newly created Service instance if the type is derived from RequestRuntimeService
            RequestRuntimeService runtimeServiceInstance = serviceInstance as RequestRuntimeService;
            if (runtimeServiceInstance != null)
            {
                // The runtime is set after construction, so it is not yet available inside a
                // service constructor.
                runtimeServiceInstance.RequestRuntime = this.m_requestRuntime;
            }

            AddService(serviceInstance, interfaceType ?? serviceType);
        }

        internal void AddService(IRequestRuntimeService service, Type type)
        {
            // Only one service is allowed per key type; a second service with the same interface
            // throws.
            if (this.m_services.ContainsKey(type))
            {
                throw new Exception("Service Registration Error: Service of implemented type " + type.Name + " is already registered");
            }

            this.m_services.Add(type, service);
        }

        internal object GetService(Type t)
        {
            // An unknown type returns null, so GetService of T gives null for reference types and
            // throws when T is a value type.
            if (!m_services.ContainsKey(t))
            {
                return null;
            }

            return m_services[t];
        }

        internal T GetService<T>()
        {
            Type t = typeof(T);
            return (T)this.GetService(t);
        }
    }
}
