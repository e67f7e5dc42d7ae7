/*
 * Places a view label above the view (0, the default) or below it (1).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbModelDocViewStyle::AttachmentPoint")]
    public enum ModelDocViewLabelAttachmentPoint
    {
        AboveView = 0,
        BelowView = 1,
    }
}
