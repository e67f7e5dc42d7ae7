/*
 * Choices for handling a duplicate record during cloning, numbered implicitly from NotApplicable 0
 * to UnmangleName 5.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::DuplicateRecordCloning")]
    public enum DuplicateRecordCloning
    {
        NotApplicable,
        Ignore,
        Replace,
        RefMangleName,
        MangleName,
        UnmangleName
    }
}
