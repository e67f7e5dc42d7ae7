namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>What a leader points from: a multiline text, a tolerance frame, a block or nothing.</summary>
    public enum AnnotationType
    {
        MText = 0,
        Tolerance = 1,
        BlockReference = 2,
        NoAnnotation = 3,
        Unknown = 4,
    }
}
