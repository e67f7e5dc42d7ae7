namespace Connectivity.Request.Runtime.Services
{
    using System;

    public class RequestServiceProperty
    {
        public RequestServiceProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>
    /// A service of the runtime, made from configuration and started and stopped with it.
    /// </summary>
    public interface IRequestRuntimeService
    {
        void Start();

        void Stop();
    }

    /// <summary>
    /// Base of the configured services: made with the properties of its configuration element;
    /// the runtime is set after construction.
    /// </summary>
    public class RequestRuntimeService : IRequestRuntimeService
    {
        public RequestRuntimeService(RequestServiceProperty[] properties)
        {
            Properties = properties;
        }

        public RequestServiceProperty[] Properties { get; private set; }

        public RequestRuntime RequestRuntime { get; internal set; }

        public virtual void Start() { }

        public virtual void Stop() { }
    }

    /// <summary>
    /// The request types of the loaded libraries by the id of their RequestAttribute.
    /// </summary>
    public interface IRequestRegistryService : IRequestRuntimeService
    {
        Type this[string key] { get; set; }
    }

    public interface IRequestLoggingService : IRequestRuntimeService
    {
        void Write(string content);
    }
}
