using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace Connect.Client.Service
{
    /// <summary>
    /// A channel factory for the client endpoint named endpointName in the system.serviceModel
    /// section of the given configuration (the executable's own configuration when it is null),
    /// pointed at another host: the endpoint's host is replaced by host, which may carry a port
    /// ("server" or "127.0.0.1:8732"). The behavior, when not null, is added to the endpoint.
    /// </summary>
    public class ServiceChannelFactory<T> : ChannelFactory<T>
    {
        public ServiceChannelFactory(string endpointName, System.Configuration.Configuration configuration, string host, IEndpointBehavior behavior)
            : base(typeof(T))
        {
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(configuration ?? ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            if (serviceModel == null)
            {
                throw new InvalidOperationException("The configuration has no system.serviceModel section.");
            }

            ChannelEndpointElement endpoint = serviceModel.Client.Endpoints.Cast<ChannelEndpointElement>().FirstOrDefault(e => e.Name == endpointName);
            if (endpoint == null)
            {
                throw new InvalidOperationException(string.Format("The configuration has no client endpoint named '{0}'.", endpointName));
            }

            InitializeEndpoint(CreateBinding(serviceModel.Bindings, endpoint.Binding, endpoint.BindingConfiguration), new EndpointAddress(ReplaceHost(endpoint.Address, host)));
            if (behavior != null)
            {
                Endpoint.Behaviors.Add(behavior);
            }
        }

        /// <summary>
        /// The binding of the given kind ("basicHttpBinding" ...), with the named binding
        /// configuration applied when there is one.
        /// </summary>
        private static Binding CreateBinding(BindingsSection bindings, string bindingName, string configurationName)
        {
            BindingCollectionElement collection = bindings.BindingCollections.FirstOrDefault(c => c.BindingName == bindingName);
            if (collection == null)
            {
                throw new InvalidOperationException(string.Format("Unknown binding '{0}'.", bindingName));
            }

            Binding binding = (Binding)Activator.CreateInstance(collection.BindingType);
            if (!string.IsNullOrEmpty(configurationName))
            {
                IBindingConfigurationElement element = collection.ConfiguredBindings.FirstOrDefault(b => b.Name == configurationName);
                if (element == null)
                {
                    throw new InvalidOperationException(string.Format("Unknown {0} configuration '{1}'.", bindingName, configurationName));
                }
                element.ApplyConfiguration(binding);
            }
            return binding;
        }

        private static Uri ReplaceHost(Uri address, string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return address;
            }

            var builder = new UriBuilder(address);
            int colon = host.LastIndexOf(':');
            int port;
            if (colon > 0 && int.TryParse(host.Substring(colon + 1), out port))
            {
                builder.Host = host.Substring(0, colon);
                builder.Port = port;
            }
            else
            {
                builder.Host = host;
            }
            return builder.Uri;
        }

        /// <summary>
        /// Closes the factory, or aborts it when it is faulted or closing fails; null is ignored.
        /// </summary>
        public static void SafeCloseAndDispose(ServiceChannelFactory<T> factory)
        {
            if (factory == null)
            {
                return;
            }

            try
            {
                if (factory.State == CommunicationState.Faulted)
                {
                    factory.Abort();
                }
                else
                {
                    factory.Close();
                }
            }
            catch (Exception)
            {
                factory.Abort();
            }
        }
    }
}
