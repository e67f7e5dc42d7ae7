/*
 * Values are distinct bits without a Flags attribute; CopyDuplicates | IgnoreNewStyles gives 9,
 * which matches no single member.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum MergeCellStyleOption
    {
        None = 0,
        CopyDuplicates = 1,
        OverwriteDuplicates = 2,
        ConvertDuplicatesToOverrrides = 4,
        IgnoreNewStyles = 8
    }
}
