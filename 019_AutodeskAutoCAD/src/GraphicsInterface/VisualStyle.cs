using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>A visual style: the face, edge and display settings that graphics are shown with.</summary>
    [Wrapper("AcGiVisualStyle")]
    public class VisualStyle : RXObject
    {
        internal protected VisualStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiVisualStyle* GetImpObj()
        {
            return (AcGiVisualStyle*)base.GetImpObj();
        }
    }
}
