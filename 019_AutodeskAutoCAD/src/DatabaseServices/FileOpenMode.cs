/*
 * Database open modes with explicit codes 1 to 4; there is no zero member, so
 * default(FileOpenMode) names none.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Database
    [Wrapper("AcDbDatabase::OpenMode")]
    public enum FileOpenMode
    {
        OpenForReadAndReadShare = 1,
        OpenForReadAndWriteNoShare = 2,
        OpenForReadAndAllShare = 3,
        OpenTryForReadShare = 4
    }
}
