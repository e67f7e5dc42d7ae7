/*
 * Adds a ToArray extension that copies each configured runtime service property, in index order,
 * into a new RequestServiceProperty with its Name and Value; an empty collection gives an empty
 * array.
 */
using Connectivity.Request.Runtime.Configuration;
using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime.Extensions
{
    public static class ServicePropertyCollectionExtension
    {
        public static RequestServiceProperty[] ToArray( this RuntimeServicePropertyCollection propColl )
        {
            RequestServiceProperty[] ret = new RequestServiceProperty[propColl.Count];
            for ( int i = 0; i < propColl.Count; i++ )
            {
                ret[i] = new RequestServiceProperty(propColl[i].Name, propColl[i].Value);
            }

            return ret;
        }
    }
}
