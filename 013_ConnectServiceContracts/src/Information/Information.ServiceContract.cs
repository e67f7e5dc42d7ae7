/*
 * Declares the one service operation that returns the service's properties as name and value
 * pairs, with ServiceFault as its declared fault.
 */
using Connect.Service.Contracts.Currency;
using System.ServiceModel;

namespace Connect.Service.Contracts.Information
{
    [ServiceContract(Namespace = "http://Autodesk/ContentInformation")]
    public interface IServiceInformationContract
    {
        [OperationContract(Name = "Properties")]
        [FaultContract(typeof(ServiceFault))]
        ValuePair[] Properties();
    }
}
