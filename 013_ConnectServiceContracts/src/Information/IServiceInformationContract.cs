/*
 * Declares a WCF contract with a single Properties operation that returns a ValuePair array and
 * can fault with ServiceFault.
 */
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
