using System;

namespace Connectivity.Request.Runtime
{
    public enum RequestRuntimeExceptionEnum
    {
        LoadLibrary = 0,
        ExecuteRequest = 1,
        WriteRequestInputXML = 2,
        ReadRequestXML = 3,
        ValidateRequest = 4,
        ValidationFailure = 5,
        ReplayCancelled = 6,
    }

    /// <summary>
    /// A failure in the runtime or of a request it ran; the inner exception is the cause.
    /// </summary>
    public class RequestRuntimeException : Exception
    {
        public RequestRuntimeException(string message, Exception innerException, RequestRuntimeExceptionEnum type)
            : this(message, innerException, null, type) { }

        /// <summary>
        /// An empty message takes the inner exception's.
        /// </summary>
        public RequestRuntimeException(string message, Exception innerException, RequestEventArgs requestArgs, RequestRuntimeExceptionEnum type)
            : base(string.IsNullOrEmpty(message) && innerException != null ? innerException.Message : message, innerException)
        {
            RequestArgs = requestArgs;
            ExceptionType = type;
        }

        public RequestEventArgs RequestArgs { get; private set; }

        public RequestRuntimeExceptionEnum ExceptionType { get; private set; }

        /// <summary>
        /// Set when the failure stopped a recording.
        /// </summary>
        public bool IsRecording { get; internal set; }

        /// <summary>
        /// The message recorded for the failure: that of its cause.
        /// </summary>
        public string RequestXmlMessage()
        {
            return (InnerException ?? this).Message;
        }

        /// <summary>
        /// The type name recorded for the failure: that of its cause.
        /// </summary>
        public string RequestXmlType()
        {
            return (InnerException ?? this).GetType().FullName;
        }
    }

    public class ReplayCancelledException : RequestRuntimeException
    {
        public ReplayCancelledException(RequestEventArgs requestArgs)
            : base("The replay was cancelled.", null, requestArgs, RequestRuntimeExceptionEnum.ReplayCancelled) { }
    }

    /// <summary>
    /// A replayed request whose run doesn't match its recording.
    /// </summary>
    public class RequestValidationFailureException : RequestRuntimeException
    {
        public RequestValidationFailureException(RequestEventArgs requestArgs, string validationMessage)
            : base(string.Format("Request '{0}' failed validation: {1}", requestArgs.RequestAttribute.Name, validationMessage), null, requestArgs, RequestRuntimeExceptionEnum.ValidationFailure) { }
    }
}
