/*
 * Wire-side counterpart of the Currency type with the same name. It carries one object type's
 * names, category, container flag, enabled flag and icons. As an IDataMemberTranslator it can
 * serve as T in DataMemberTranslator. ToService builds this class from a Currency instance, and
 * ToCurrency builds the Currency instance back from this class. Both copy the same six properties
 * one by one. Either direction returns null when the input is not of the expected type, and also
 * when the input is null.
 */
using Connect.Service.Contracts;
using Connect.Service.Contracts.Currency;
using System.Runtime.Serialization;

namespace Connect.Service.Contracts.R2013
{
    [DataContract(Name = "DeepIndexObjectTypeExtractionStatus", Namespace = "http://Autodesk/ContentService/2013/")]
    public class DeepIndexObjectTypeExtractionStatus : IDataMemberTranslator
    {
        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string FriendlyName { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public bool IsContainer { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public System.Drawing.Bitmap[] Icons { get; set; }

        public object ToService(object currencyobj)
        {
            var curr = currencyobj as Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus;
            if (curr != null)
            {
                return new DeepIndexObjectTypeExtractionStatus()
                {
                    SystemName = curr.SystemName,
                    FriendlyName = curr.FriendlyName,
                    Category = curr.Category,
                    IsContainer = curr.IsContainer,
                    Enabled = curr.Enabled,
                    Icons = curr.Icons
                };
            }
            // Returning null rather than throwing means DataMemberTranslator's array helpers place
            // a null in the output for such an element.
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            var ser = serviceobj as DeepIndexObjectTypeExtractionStatus;
            if (ser != null)
            {
                return new Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus()
                {
                    SystemName = ser.SystemName,
                    FriendlyName = ser.FriendlyName,
                    Category = ser.Category,
                    IsContainer = ser.IsContainer,
                    Enabled = ser.Enabled,
                    Icons = ser.Icons
                };
            }
            return null;
        }
    }
}
