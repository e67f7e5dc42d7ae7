using System.Linq;

namespace Connect.Service.Contracts
{
    /// <summary>
    /// (Currency/Security/Proxy) DataMember translation
    /// </summary>
    public interface IDataMemberTranslator
    {
        /// <summary>
        /// Get a service/proxy object from its respective currency version
        /// </summary>
        /// <param name="currencyobj">currency object</param>
        /// <returns>service/proxy equivalent object</returns>
        object ToService(object currencyobj);

        /// <summary>
        /// Get a currency object from its respective service/proxy version
        /// </summary>
        /// <param name="serviceobj">service object</param>
        /// <returns>currency equivalent object</returns>
        object ToCurrency(object serviceobj);
    }
}
