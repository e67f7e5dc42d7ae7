namespace Connect.Service.Contracts.R2013
{
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>
    /// An entity subclass with names, a category, a container flag and icon bitmaps.
    /// </summary>
    [DataContract(Name = "SubEntityClass", Namespace = "http://Autodesk/ContentService/2013/")]
    public class SubEntityClass : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public string SystemName { get; set; }

		// Part of the service contract
        [DataMember]
        public string FriendlyName { get; set; }

		// Part of the service contract
        [DataMember]
        public string Category { get; set; }

		// Part of the service contract
        [DataMember]
        public bool IsContainer { get; set; }

		// Part of the service contract
        [DataMember]
        public Bitmap[] Icons { get; set; }
        /// <summary>
        /// Icons may be null, in which case the result's Icons is null too. The copy is shallow, so
        /// both objects share the same Bitmap instances, and disposing one disposes it for both.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencySubEntityClass = currencyobj as Currency.SubEntityClass;
            if (currencySubEntityClass != null)
            {
                return new SubEntityClass
                {
                    SystemName = currencySubEntityClass.SystemName,
                    FriendlyName = currencySubEntityClass.FriendlyName,
                    Category = currencySubEntityClass.Category,
                    IsContainer = currencySubEntityClass.IsContainer,
                    Icons = currencySubEntityClass.Icons == null ? null : (Bitmap[])currencySubEntityClass.Icons.Clone()
                };
            }
            return null;
        }

        /// <summary>
        /// Same shallow Icons copy as ToService; returns null unless serviceobj is a
        /// SubEntityClass.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceSubEntityClass = serviceobj as SubEntityClass;
            if (serviceSubEntityClass != null)
            {
                return new Currency.SubEntityClass
                {
                    SystemName = serviceSubEntityClass.SystemName,
                    FriendlyName = serviceSubEntityClass.FriendlyName,
                    Category =  serviceSubEntityClass.Category,
                    IsContainer = serviceSubEntityClass.IsContainer,
                    Icons = serviceSubEntityClass.Icons == null ? null : (Bitmap[])serviceSubEntityClass.Icons.Clone()
                };
            }
            return null;
        }
	}
}
