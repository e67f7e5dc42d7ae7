namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The kinds of filter that decide which objects an overrule applies to.</summary>
    public static class OverruleFilter
    {
        public enum Type : int
        {
            None = 0,
            List = 1,
            XData = 2,
            Custom = 3,
        }
    }
}
