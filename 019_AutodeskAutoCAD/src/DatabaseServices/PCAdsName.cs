/*
 * A value type holding two public 64-bit fields, which are copied as a whole on assignment.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct PCAdsName
    {
        public long name1;
        public long name2;
    }
}
