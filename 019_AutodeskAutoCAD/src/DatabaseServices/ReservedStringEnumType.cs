/*
 * Lists the reserved values in a fixed order, so each name's numeric value is its position,
 * counting from zero at ByLayer.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Reserved values whose names Utilities.GetReservedString gives.</summary>
    public enum ReservedStringEnumType
    {
        ByLayer,
        VS2DWireframe,
        VS3DHidden,
        VS3DWireframe,
        VSConceptual,
        VSRealistic,
        VSShadesOfGray,
        VSSketchy,
        VSXRay,
        VSShadedWithEdges,
        VSShaded,
    }
}
