using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientFramework.Currency.Entities
{
    /// <summary>
    /// A named value of an entity; it doesn't change once made.
    /// </summary>
    public class Property : IProperty
    {
        public Property(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }
}
