/*
 * Asks an information service on a given host which versions it supports. The constructor builds
 * and opens a channel factory for the information contract from the shared configuration and the
 * host name. Version reads the service's name/value properties and parses each one named
 * SupportedVersion. Dispose closes that factory, so it comes last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connectivity.Request.Runtime.Util;
using Connect.Service.Contracts.Information;
using Connect.Service.Contracts;

namespace Connect.Client.Service
{
    public class ClientInformation : IDisposable
    {
        ServiceChannelFactory< IServiceInformationContract> ChannelFactory;

        public ClientInformation(string hostname)
        {
            ChannelFactory = new ServiceChannelFactory<IServiceInformationContract>(typeof(IServiceInformationContract).FullName, ConfigUtil.GetConfiguration, hostname, null);
            ChannelFactory.Open();
        }

        private IServiceInformationContract Channel
        {
            get
            {
                return ChannelFactory.CreateChannel();
            }
        }

        public Version[] Version()
        {
            var versions = new List<Version>();
            foreach (var item in Channel.Properties())
            {
                // Names match ignoring case. A value not in Version format makes the Version
                // constructor throw. A service without the property yields an empty array.
                if (String.Compare(item.Name, "SupportedVersion", true) == 0)
                {
                    versions.Add(new Version(item.Value));
                }
            }
            return versions.ToArray();
        }

        public void Dispose()
        {
            ServiceChannelFactory<IServiceInformationContract>.SafeCloseAndDispose(ChannelFactory);
        }
    }
}
