/*
 * Serializable pair of strings in the content-information data contract namespace. The
 * two-argument constructor sets both members, and the parameterless one leaves both null.
 */
using System.Runtime.Serialization;

namespace Connect.Service.Contracts.Information
{
    [DataContract(Name = "ValuePair", Namespace = "http://Autodesk/ContentInformation")]
    public class ValuePair
    {
        #region Constructors
        public ValuePair()
        {
        }

        public ValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }
        #endregion
        #region Properties
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        #endregion
    }
}
