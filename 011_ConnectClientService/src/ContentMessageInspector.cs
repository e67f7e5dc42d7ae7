using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Connect.Shared.ResourcesAndLocale;

namespace Connect.Client.Service
{
    /// <summary>
    /// Used to inspect messages/responses between the Client/Service. This is required to include the client
    /// application culture as part of the SOAP Header.  This could alternatively include version data, etc.
    /// </summary>
    public class ContentMessageInspector : IClientMessageInspector
    {

        /// <summary>
        /// Invoked after a reply is received, before it is handed back to the caller.
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="correlationState"></param>
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Invoked BEFORE making the service call, this will attach the culture header information to all client calls 
        /// allowing the relevent data to pass along. This will also ensure that logging and error strings are 
        /// providided in the Client/end users requested culture.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // A message with MessageVersion.None has no SOAP envelope to carry headers. The
            // culture is therefore attached only to SOAP messages.
            if (request.Version != MessageVersion.None)
            {
                // Get the client UI culture and add it to the SOAP header.
                request.Headers.Add(MessageHeader.CreateHeader("ContentExplorer.ClientLocaleName", "ContentExplorer", ApplicationCulture.CurrentUICulture));

            }
            // This value is passed as correlationState to AfterReceiveReply, which ignores it.
            return null; // returned SOAP header - we do not need anything back at send-time
        }
    }

    /// <summary>
    /// Attaches ContentMessageInspector to client endpoints. Only ApplyClientBehavior does
    /// anything; the service-side and validation hooks are left empty.
    /// </summary>
    public class ContentMessageInspectorBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Each client runtime gets its own inspector, so every call through this endpoint
            // carries the culture header.
            clientRuntime.MessageInspectors.Add(new ContentMessageInspector());

        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

}
