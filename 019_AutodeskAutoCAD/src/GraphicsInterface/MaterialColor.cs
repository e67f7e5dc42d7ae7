using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>A material colour: the method (inherit or override), the factor and the colour.</summary>
    [Wrapper("AcGiMaterialColor")]
    public class MaterialColor : RXObject
    {
        internal protected MaterialColor(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiMaterialColor* GetImpObj()
        {
            return (AcGiMaterialColor*)base.GetImpObj();
        }
    }
}
