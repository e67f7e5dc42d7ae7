/*
 * Each section sub-item is one bit from 0x1 to 0x80, so sub-items can be combined bitwise although
 * no Flags attribute is present.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbSection::SubItem")]
    public enum SectionSubItem
    {
        /// <summary>
        /// Zero means no sub-item; as an example of combining, SectionLine | BackLine gives 0x9.
        /// </summary>
        SectionSubItemNone = 0x0,
        SectionLine = 0x1,
        SectionLineTop = 0x2,
        SectionLineBottom = 0x4,
        BackLine = 0x8,
        BackLineTop = 0x10,
        BackLineBottom = 0x20,
        VerticalLineTop = 0x40,
        VerticalLineBottom = 0x80,
    }
}
