/*
 * Maps string keys to types through an indexer backed by a public dictionary; reading an unknown
 * key yields null, and each key can be set only once.
 */
namespace Connectivity.Request.Runtime.Services
{
    using System;
    using System.Collections.Generic;

    internal class RequestRegistryService : RequestRuntimeService, IRequestRegistryService
    {
        public Dictionary<string, Type> m_registry = new Dictionary<string, Type>();

        public RequestRegistryService(RequestServiceProperty[] properties)
            : base(properties) { }

        #region IRequestRegistryService Members

        public Type this[string key]
        {
            get
            {
                if (!m_registry.ContainsKey(key))
                {
                    return null;
                }
                else
                {
                    return m_registry[key];
                }
            }
            set
            {
                // Assigning a key that is already present throws, even with the same type, so a
                // registration is never replaced.
                if (this.m_registry.ContainsKey(key))
                {
                    throw new Exception();
                }

                this.m_registry[key] = value;
            }
        }
        #endregion
    }
}
