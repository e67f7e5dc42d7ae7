namespace Connect.Client.ClientFramework.Currency.Entities
{
    /// <summary>
    /// An entity class and sub class, such as one that a host application handles itself.
    /// </summary>
    public class EntityClassification
    {
        public EntityClassification(string entityClass, string subClass)
        {
            Class = entityClass;
            SubClass = subClass;
        }

        public string Class { get; private set; }

        public string SubClass { get; private set; }
    }
}
