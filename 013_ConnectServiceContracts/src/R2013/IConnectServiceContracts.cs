/*
 * Defines the R2013 data contracts for file-type extraction settings and the extractor and
 * deep-index records nested inside them. Each class implements IDataMemberTranslator and converts
 * between itself and the class of the same name in the Currency namespace.
 * FileTypeExtractionSettings copies its scalar fields directly and casts its enums by numeric
 * value. It hands its nested objects and status array to DataMemberTranslator instances keyed by
 * the classes below. In either direction, a null input or one of the wrong type yields null. Each
 * conversion builds a new object, but reference-typed members such as Version and Icons are shared
 * rather than cloned.
 */
using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Connect.Service.Contracts.Currency;

namespace Connect.Service.Contracts.R2013
{
    #region Data Contracts
    /// <summary>
    /// Settings record for one file extension. Its DataContract Name and Namespace fix its
    /// serialized identity, so changing those strings breaks compatibility with peers using this
    /// contract.
    /// </summary>
    [DataContract(Name = "FileTypeExtractionSettings", Namespace = "http://Autodesk/ContentService/2013/")]
    public class FileTypeExtractionSettings : IDataMemberTranslator
    {
        /// <summary>
        /// The explicit values 0, 1 and 2 matter because both translation methods cast to and from
        /// the Currency enum by number, not by name. Renumbering here changes which Currency member
        /// each value maps to.
        /// </summary>
        public enum IndexingCapabilityStatus
        {
            Enabled = 0,
            Disabled = 1,
            Unsupported = 2,
        }
        /// <summary>
        /// Copied unchanged in both directions; the extension's case and format are not normalized
        /// here.
        /// </summary>
        [DataMember]
        public string FileExtension { get; set; }
        [DataMember]
        public string FriendlyName { get; set; }
        /// <summary>
        /// hold the original extractor that was registered
        /// </summary>
        [DataMember]
        public ExtractorRegistration ExtractorRegistration { get; set; }
        /// <summary>
        /// hold the signature of the extractor that was registered
        /// </summary>
        [DataMember]
        public ExtractorSignature ExtractorSignature { get; set; }

        /// <summary>
        /// indicates whether or not indexing should commence for this file type
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// Converted by numeric cast in both directions, so a Currency value with no named
        /// counterpart here arrives as a bare IndexingCapabilityStatus number and does not throw.
        /// </summary>
        [DataMember] 
        public IndexingCapabilityStatus DeepIndexStatus { get; set; }
        /// <summary>
        /// Not copied directly: translated through ToServiceArray or ToCurrencyArray of the
        /// DataMemberTranslator for DeepIndexObjectTypeExtractionStatus.
        /// </summary>
        [DataMember]
        public DeepIndexObjectTypeExtractionStatus[] DeepIndexObjectTypeExtractionStatuses { get; set; }
        /// <summary>
        /// Follows the same numeric-cast rule as DeepIndexStatus.
        /// </summary>
        [DataMember] 
        public IndexingCapabilityStatus FullContentsStatus { get; set; }

        #region Implementation of IDataMemberTranslator

        /// <summary>
        /// Builds a new R2013 settings object from a Currency.FileTypeExtractionSettings. The
        /// as-cast makes a null or differently typed argument return null instead of throwing. The
        /// nested registration, signature and status array reuse each nested type's translation
        /// through DataMemberTranslator.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var c = currencyobj as Connect.Service.Contracts.Currency.FileTypeExtractionSettings;
            if (c != null)
            {
                // Example: a Currency DeepIndexStatus with underlying value 1 becomes Disabled
                // here, whatever that Currency member is called.
                var s = new FileTypeExtractionSettings()
                {
                    FileExtension = c.FileExtension,
                    FriendlyName = c.FriendlyName,
                    ExtractorRegistration = DataMemberTranslator<ExtractorRegistration>.Instance().ToService<ExtractorRegistration>(c.ExtractorRegistration),
                    ExtractorSignature = DataMemberTranslator<ExtractorSignature>.Instance().ToService<ExtractorSignature>(c.ExtractorSignature),
                    Enabled = c.Enabled,
                    DeepIndexStatus = (IndexingCapabilityStatus)c.DeepIndexStatus,
                    DeepIndexObjectTypeExtractionStatuses =
                        DataMemberTranslator<DeepIndexObjectTypeExtractionStatus>.Instance().ToServiceArray<DeepIndexObjectTypeExtractionStatus>(
                            c.DeepIndexObjectTypeExtractionStatuses),
                    FullContentsStatus = (IndexingCapabilityStatus)c.FullContentsStatus
                };
                return s;
            }
            return null;
        }

        /// <summary>
        /// Inverse of ToService: produces a Currency.FileTypeExtractionSettings with both enums
        /// cast back by numeric value, or null when the argument is null or not this R2013 type.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var s = serviceobj as FileTypeExtractionSettings;
            if (s != null)
            {
                var c = new Connect.Service.Contracts.Currency.FileTypeExtractionSettings()
                {
                    FileExtension = s.FileExtension,
                    FriendlyName = s.FriendlyName,
                    ExtractorRegistration = DataMemberTranslator<ExtractorRegistration>.Instance().ToCurrency<Connect.Service.Contracts.Currency.ExtractorRegistration>(s.ExtractorRegistration),
                    ExtractorSignature = DataMemberTranslator<ExtractorSignature>.Instance().ToCurrency<Connect.Service.Contracts.Currency.ExtractorSignature>(s.ExtractorSignature),
                    Enabled = s.Enabled,
                    DeepIndexStatus = (Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus)s.DeepIndexStatus,
                    DeepIndexObjectTypeExtractionStatuses =
                        DataMemberTranslator<DeepIndexObjectTypeExtractionStatus>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus>(
                            s.DeepIndexObjectTypeExtractionStatuses),
                    FullContentsStatus = (Connect.Service.Contracts.Currency.FileTypeExtractionSettings.IndexingCapabilityStatus)s.FullContentsStatus
                };
                return c;
            }
            return null;
        }

        #endregion
    }
    /// <summary>
    /// Holds the registered extractor's type name and initialization data as two strings, which
    /// both translation directions copy unchanged.
    /// </summary>
    [DataContract(Name = "ExtractorRegistration", Namespace = "http://Autodesk/ContentService/2013/")]
    public class ExtractorRegistration : IDataMemberTranslator
    {
        [DataMember]
        public string ExtractorTypeName { get; set; }
        [DataMember]
        public string InitializationData { get; set; }

        #region Implementation of IDataMemberTranslator

        /// <summary>
        /// Returns a new instance holding the same two string references, or null when the argument
        /// is not a Currency.ExtractorRegistration.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var c = currencyobj as Connect.Service.Contracts.Currency.ExtractorRegistration;
            if (c != null)
            {
                var s = new ExtractorRegistration()
                {
                    ExtractorTypeName = c.ExtractorTypeName,
                    InitializationData = c.InitializationData
                };
                return s;
            }
            return null;
        }

        /// <summary>
        /// Mirror of ToService; returns null for null or non-matching input.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var s = serviceobj as ExtractorRegistration;
            if (s != null)
            {
                var c = new Connect.Service.Contracts.Currency.ExtractorRegistration()
                {
                    ExtractorTypeName = s.ExtractorTypeName,
                    InitializationData = s.InitializationData
                };
                return c;
            }
            return null;
        }

        #endregion
    }
    /// <summary>
    /// Identifies an extractor by Name, FriendlyName and Version, and both translation directions
    /// copy all three.
    /// </summary>
    [DataContract(Name = "ExtractorSignature", Namespace = "http://Autodesk/ContentService/2013/")]
    public class ExtractorSignature : IDataMemberTranslator
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string FriendlyName { get; set; }
        /// <summary>
        /// System.Version is a class, so translation shares the same instance rather than cloning
        /// it. Because Version is immutable, the sharing cannot change either side's value.
        /// </summary>
        [DataMember]
        public System.Version Version { get; set; }

        #region Implementation of IDataMemberTranslator

        /// <summary>
        /// Returns null unless the argument is a Currency.ExtractorSignature; otherwise copies the
        /// three members into a new instance.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var c = currencyobj as Connect.Service.Contracts.Currency.ExtractorSignature;
            if (c != null)
            {
                var s = new ExtractorSignature()
                {
                    Name = c.Name,
                    FriendlyName = c.FriendlyName,
                    Version = c.Version
                };
                return s;
            }
            return null;
        }

        /// <summary>
        /// Mirror of ToService, producing the Currency type.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var s = serviceobj as ExtractorSignature;
            if (s != null)
            {
                var c = new Connect.Service.Contracts.Currency.ExtractorSignature()
                {
                    Name = s.Name,
                    FriendlyName = s.FriendlyName,
                    Version = s.Version
                };
                return c;
            }
            return null;
        }

        #endregion
    }
    /// <summary>
    /// Describes one deep-index object type by names, category, container flag, enabled flag and
    /// icons, with members matching the Currency class one to one.
    /// </summary>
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
        /// <summary>
        /// Translation assigns the same Bitmap array reference to the new object, so both sides
        /// share the array and its bitmaps. Replacing an element or disposing a bitmap on one side
        /// affects the other.
        /// </summary>
        [DataMember]
        public System.Drawing.Bitmap[] Icons { get; set; }

        #region Implementation of IDataMemberTranslator

        /// <summary>
        /// Returns null for null or non-matching input; otherwise copies all six members, the icon
        /// array by reference.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus c = currencyobj as Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus;
            if (c != null)
            {
                var s = new DeepIndexObjectTypeExtractionStatus()
                {
                    SystemName = c.SystemName,
                    FriendlyName = c.FriendlyName,
                    Category = c.Category,
                    IsContainer = c.IsContainer,
                    Enabled = c.Enabled,
                    Icons = c.Icons
                };
                return s;
            }
            return null;
        }

        /// <summary>
        /// Mirror of ToService, producing the Currency type with the same icon array reference.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            DeepIndexObjectTypeExtractionStatus s = serviceobj as DeepIndexObjectTypeExtractionStatus;
            if (s != null)
            {
                var c = new Connect.Service.Contracts.Currency.DeepIndexObjectTypeExtractionStatus()
                {
                    SystemName = s.SystemName,
                    FriendlyName = s.FriendlyName,
                    Category = s.Category,
                    IsContainer = s.IsContainer,
                    Enabled = s.Enabled,
                    Icons = s.Icons
                };
                return c;
            }
            return null;
        }

        #endregion
    }
    #endregion
}
