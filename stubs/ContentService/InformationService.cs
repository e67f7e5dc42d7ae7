// Stand-in for the content server (README, "Stand-ins"): the information contract, which tells a
// client what versions of the client contract this server speaks: the 2013 one only.
using System.ServiceModel;
using Connect.Service.Contracts.Information;

namespace ContentService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class InformationService : IServiceInformationContract
    {
        public ValuePair[] Properties()
        {
            return new[] { new ValuePair("SupportedVersion", Connect.Service.Contracts.R2013.Information.Version) };
        }
    }
}
