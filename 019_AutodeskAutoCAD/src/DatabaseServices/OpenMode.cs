/*
 * Names the read, write and notify open modes; ForRead is 0 and so is the default.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2
    }
}
