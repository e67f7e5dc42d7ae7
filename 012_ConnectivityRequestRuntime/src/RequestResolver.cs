using System;
using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime
{
    internal static class RequestResolver
    {
        /// <summary>
        /// The attribute of the request registered under the id, or null when none is.
        /// </summary>
        public static Attributes.RequestAttribute GetRequestAttributeFromId(IRequestRegistryService registry, string id)
        {
            Type type = registry[id];
            return type == null ? null : Attributes.RequestAttribute.Get(type);
        }
    }
}
