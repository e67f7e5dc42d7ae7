/*
 * Declares a service that can be started and stopped, reports that state and exposes properties.
 */
namespace Connect.Client.ClientFramework.Core.Services
{
    public enum ServiceRuntimeState
    {
        Started,
        Stopped
    }

    public interface IRuntimeService
    {
        ServiceRuntimeState State { get; }

        ServiceProperty[] Properties { get; }

        void Start();

        void Stop();
    }
}
