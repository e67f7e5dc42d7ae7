using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Connect.Service.Contracts
{
    /// <summary>
    /// Keep this name and namespace in step with the Name and Namespace given to the ServiceFault
    /// fault contracts on the client operations.
    /// </summary>
    [DataContract(Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class ServiceFault
    {
        [DataMember]
        public string[] Params { get; set; }
        [DataMember]
        public ExceptionDetail InnerException { get; set; }
    }
    /// <summary>
    /// Encapsulates information about an exception to make it serializable by WCF
    /// </summary>
    [DataContract(Name = "ExceptionDetail", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class ExceptionDetail
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exception"></param>
        public ExceptionDetail(Exception exception)
        {
            // Only the message is kept at each level. The argument must not be null.
            Message = exception.Message;
            // Each inner exception becomes its own ExceptionDetail, so the chain keeps its depth
            // and ends where InnerException is null.
            if (exception.InnerException != null)
                InnerException = new ExceptionDetail(exception.InnerException);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExceptionDetail()
        {
        }

        /// <summary>
        /// Message property
        /// </summary>
        [DataMember]
        public string Message { get; set; }
        /// <summary>
        /// Inner exception
        /// </summary>
        [DataMember]
        public ExceptionDetail InnerException { get; set; }
    }
}
