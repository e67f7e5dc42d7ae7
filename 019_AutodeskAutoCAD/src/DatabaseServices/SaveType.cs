/*
 * Save targets are numbered 0 to 9 in ascending order, with NoSave as 0 and the last member as 9,
 * the highest value.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::SaveType")]
    public enum SaveType
    {
        NoSave = 0,
        Save12 = 1,
        Save13 = 2,
        Save14 = 3,
        Save2000 = 4,
        Save2004 = 5,
        Save2007 = 6,
        Save2010 = 7,
        Save2013 = 8,
        Save2018 = 9
    }
}
