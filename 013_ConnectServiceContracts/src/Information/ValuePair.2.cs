/*
 * A single name and value string pair serialized as a data contract; both properties can be set
 * through the constructor or afterwards.
 */
using Connect.Service.Contracts;
using System.Runtime.Serialization;

namespace Connect.Service.Contracts.Information
{
    [DataContract(Name = "ValuePair", Namespace = "http://Autodesk/ContentInformation")]
    public class ValuePair
    {
        public ValuePair() { }
        public ValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
