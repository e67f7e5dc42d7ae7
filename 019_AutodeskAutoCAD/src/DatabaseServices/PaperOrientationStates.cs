/*
 * Three orientation states in which True has value 0 and False has value 1, so test by member
 * rather than by numeric truth.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum PaperOrientationStates
    {
        True = 0,
        False = 1,
        NotApplicable = 2,
    }
}
