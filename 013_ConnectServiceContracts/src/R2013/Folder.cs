/*
 * Wraps a single path string as the R2013 Folder contract and converts it to and from
 * Currency.Folder by passing Path to the other type's constructor.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Folder", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Folder : IDataMemberTranslator
    {
        /// <summary>
        /// DataMemberTranslator&lt;Folder&gt; needs this constructor, because it creates instances
        /// through Activator.CreateInstance.
        /// </summary>
        public Folder() { }

        public Folder(string path)
        {
            Path = path;
        }

        [DataMember]
        public string Path { get; set; }



        /// <summary>
        /// Returns null for any argument that is not a Currency.Folder, including null.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var folderCurrency = currencyobj as Currency.Folder;
            if (folderCurrency != null)
            {
                var result = new Folder(
                    folderCurrency.Path
                );
                return result;
            }

            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            var folderService = serviceobj as Folder;
            if (folderService != null)
            {
                var result = new Currency.Folder(
                    folderService.Path
                );
                return result;
            }

            return null;
        }
    }
}
