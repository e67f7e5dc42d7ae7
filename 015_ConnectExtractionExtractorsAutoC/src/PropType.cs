namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    /// <summary>
    /// Kind of value held by a drawing property.
    /// </summary>
    public enum PropType
    {
        /// <summary>
        /// Zero is the enum default, so an unset PropType reads as kString.
        /// </summary>
        kString = 0,
        kBool = 1,
        kInt = 2,
        kFloat = 3,
        kDate = 4,
        kImage = 5,
    }
}
