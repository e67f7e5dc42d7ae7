// Stand-in for the content server (README, "Stand-ins"): the faults it answers with. A fault's
// reason is an error code of the client's error-code table (part 011, Error_Code_Descriptions);
// its parameters fill the description's {0}, {1}.
using System;
using System.ServiceModel;
using Connect.Service.Contracts;

namespace ContentService
{
    public static class ServiceFaults
    {
        public const string FolderNotFound = "ContentServiceErrCode:3:FolderNotFound";
        public const string LocationNotManaged = "ContentServiceErrCode:4:LocationNotManaged";
        public const string LocationOverlaps = "ContentServiceErrCode:5:LocationOverlaps";
        public const string ValueMissing = "ContentServiceErrCode:6:ValueMissing";
        /// <summary>The client's catch-all: the request failed for a reason the codes don't name.</summary>
        public const string Unexpected = "140";

        public static FaultException<ServiceFault> Create(string code, params string[] parameters)
        {
            return new FaultException<ServiceFault>(new ServiceFault { Params = parameters }, new FaultReason(code));
        }

        /// <summary>
        /// The catch-all fault; the exception travels as the fault's inner exception details.
        /// </summary>
        public static FaultException<ServiceFault> FromException(Exception exception)
        {
            return new FaultException<ServiceFault>(new ServiceFault { Params = new string[0], InnerException = new Connect.Service.Contracts.ExceptionDetail(exception) }, new FaultReason(Unexpected));
        }
    }
}
