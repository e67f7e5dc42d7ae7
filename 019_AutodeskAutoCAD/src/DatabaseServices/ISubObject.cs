/*
 * Declares a contract for objects that expose a settable Parent reference, typed as object.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public interface ISubObject
    {
        object Parent { get; set; }
    }
}
