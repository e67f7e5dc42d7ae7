/*
 * Provides a logging service whose Write accepts content and discards it, passing configured
 * properties to the base service.
 */
namespace Connectivity.Request.Runtime.Services
{
    internal class RequestLoggingService : RequestRuntimeService, IRequestLoggingService
    {
        public RequestLoggingService(RequestServiceProperty[] properties)
            : base(properties) { }

        public void Write(string content)
        {
            return;
        }
    }
}
