namespace Connect.Client.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class can translate incoming host request to the right data contractor object.  
    /// It can also cache the EP versions for it's client_creator in order to speed up future
    /// requests to the same host.
    /// </summary>
    /// <typeparam name="T">Data transaltor object for a spesific WCF version.</typeparam>
    internal sealed class ServiceTranslatorManager<T>
    {
        /// <summary>
        /// Initializes a new instance of the ServiceTranslatorManager class.
        /// </summary>
        public ServiceTranslatorManager()
        {
            // Each cache is keyed by hostname. Translators and HostVersion are only added to
            // inside CreateTranslator, under the lock.
            Translators = new Dictionary<string, T>();
            SupportedContracts = new Dictionary<Version, ServiceTranslator>();
            HostVersion = new Dictionary<string, Version>();
        }

        /// <summary>
        /// Disposes of all translators when this object is reclaimed by the GC.
        /// </summary>
        ~ServiceTranslatorManager()
        {
            // Disposes only the translators that implement IDisposable. The finalizer runs once
            // per manager, so cached translators stay alive until the manager is collected.
            foreach (var translator in Translators.Values)
            {
                var disposable = translator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets translator instances.
        /// </summary>
        private Dictionary<string, T> Translators { get; set; }
        
        /// <summary>
        /// Gets or sets what contract version does the host use?
        /// </summary>
        private Dictionary<string, Version> HostVersion { get; set; }
        
        /// <summary>
        /// Gets or sets the translatortypes registerd as suppoted versions
        /// </summary>
        private Dictionary<Version, ServiceTranslator> SupportedContracts { get; set; }

        /// <summary>
        /// Gets or sets the default version the translator manager will use when no
        /// version to use has been determined by the services.
        /// </summary>
        public Version DefaultVersion { get; set; }
        
        /// <summary>
        /// This lock is static, so it serializes translator creation across all managers of every
        /// T, not just this instance.
        /// </summary>
        private static Object lockit = new Object();

        /// <summary>
        /// Each contract version can be registered only once. Dictionary.Add throws
        /// ArgumentException on a duplicate ServiceVersion.
        /// </summary>
        public void RegisterVersions(ServiceTranslator contract)
        {
            SupportedContracts.Add(contract.ServiceVersion, contract);
        }
                  
        /// <summary>
        /// Look up translator object by hostname
        /// </summary>
        /// <returns>Translator object</returns>
        /// <remarks>
        /// The method creates a new translator object only
        /// if necessary. Once created the transalator is
        /// cached. A cached translatorobject is returned to
        /// all future callers.
        /// </remarks>
        /// <param name="hostname">Hostname of a ERS EP.</param>
        public T GetTranslatorByHost(string hostname)
        {
            // find translatorobject if it already exist
            lock (lockit)
            {
                if (Translators.ContainsKey(hostname))
                {
                    // This read is done under the lock, and the fast path skips any version query
                    // once a host is cached.
                    return Translators[hostname];
                }
            }

            // create new translator
            return CreateTranslator(hostname, null);
        }

        /// <summary>
        /// Passing null for versions makes the host be asked for its versions. Passing an array
        /// skips that query. Returns default(T) when no offered version has been registered.
        /// </summary>
        private T CreateTranslator(string hostname, Version[] versions)
        {
            lock (lockit)
            {
                // This check is repeated under the lock because another thread may have created
                // the translator after the check in GetTranslatorByHost.
                if (Translators.ContainsKey(hostname))
                    return Translators[hostname];

                T translator = default(T);

                if (versions == null)
                {
                    // ask client_creator for supported EP versions
                    try
                    {
                        // This version query runs while the static lock is held, so a slow host
                        // blocks translator creation for every other host.
                        var versioninfo = new ClientInformation(hostname);
                        versions = versioninfo.Version();
                        versioninfo.Dispose();
                    }
                    catch (System.ServiceModel.EndpointNotFoundException)
                    {
                        // An unreachable endpoint falls back to DefaultVersion. If DefaultVersion
                        // is null, the array holds null and the loop finds no supported version.
                        versions = new[] { DefaultVersion };
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // Search for supported version
                Version translatorversion = null;
                // Keeps the highest offered version that is also registered. For example, offered
                // {1.0, 2.0, 3.0} with 1.0 and 2.0 registered picks 2.0. Offered order does not
                // matter.
                foreach (Version ep in versions)
                {
                    if (translatorversion == null || (ep > translatorversion))
                    {
                        if (ep != null && SupportedContracts.Keys.Contains(ep))
                        {
                            translatorversion = ep;
                        }
                    }
                }

                // When no supported version is found, nothing is cached, so the next call for this
                // host queries it again.
                if (translatorversion != null)
                {
                    // double check for thread save   
                    if (!Translators.ContainsKey(hostname))
                    {
                        // The host version is recorded before the instance is created. If
                        // Activator throws, HostVersion keeps the entry but Translators does not,
                        // and the next attempt overwrites that entry.
                        this.HostVersion[hostname] = translatorversion;

                        // The registered type must have a public constructor that takes a single
                        // string hostname and must be assignable to T. Otherwise the cast or the
                        // activation throws.
                        var translatortype = SupportedContracts[translatorversion].ServiceType;

                        // create translator
                        translator = (T)Activator.CreateInstance(translatortype, hostname);

                        Translators.Add(hostname, translator);
                        return translator;
                    }

                    translator = this.Translators[hostname];
                }

                return translator;
            }
        }

        /// <summary>
        /// Returns an empty string for hosts that have not been resolved or had no supported
        /// version. Otherwise it returns the Version.ToString form, for example "2.0".
        /// </summary>
        public string GetVersionByHost(string hostname)
        {
            lock (lockit)
            {
                return (HostVersion.ContainsKey(hostname) ? HostVersion[hostname].ToString() : String.Empty);
            }
        }
    }

    /// <summary>
    /// Maps one contract version to the translator type that CreateTranslator instantiates for
    /// hosts offering that version.
    /// </summary>
    public class ServiceTranslator
    {
        /// <summary>
        /// ExceptionParserType is not set here and stays null unless it is assigned afterwards.
        /// </summary>
        public ServiceTranslator(Version version, Type contracttype)
        {
            ServiceVersion = version;
            ServiceType = contracttype;
        }

        /// <summary>
        /// Gets or sets the version of the Service
        /// </summary>
        public Version ServiceVersion { get; set; }

        /// <summary>
        /// Gets or sets the type of service object.
        /// </summary>
        public Type ServiceType { get; set; }

        /// <summary>
        /// Gets or sets the type of exception parser object.
        /// </summary>
        public Type ExceptionParserType { get; set; }
    }
}
