/*
 * Lists the kinds of value a Variant can hold, as fixed integers from 0 for Undefined up to 14 for
 * Float.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>The type of the value a Variant holds.</summary>
    [Wrapper("AcGiVariant::VariantType")]
    public enum VariantType : int
    {
        Undefined = 0,
        Boolean = 1,
        Int = 2,
        Double = 3,
        Color = 4,
        String = 5,
        Table = 6,
        Char = 7,
        Uchar = 8,
        Short = 9,
        Ushort = 10,
        Uint = 11,
        Long = 12,
        Ulong = 13,
        Float = 14,
    }
}
