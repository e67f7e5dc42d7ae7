/*
 * Identifies a view border's source with values 0 to 3, where SourceNotDefined is the default.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("ViewBorder::SourceType")]
    public enum SourceType
    {
        SourceNotDefined = 0,
        InventorSource = 1,
        FusionSource = 2,
        ModelSpaceSource = 3,
    }
}
