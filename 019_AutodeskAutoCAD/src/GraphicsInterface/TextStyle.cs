using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The font, size and layout that Geometry.Text draws text with.</summary>
    [Wrapper("AcGiTextStyle")]
    public class TextStyle : RXObject
    {
        internal protected TextStyle(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiTextStyle* GetImpObj()
        {
            return (AcGiTextStyle*)base.GetImpObj();
        }
    }
}
