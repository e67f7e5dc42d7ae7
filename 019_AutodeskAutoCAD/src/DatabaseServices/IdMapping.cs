/*
 * Declares only the IdMappingEventHandler delegate, which takes a sender and IdMappingEventArgs.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void IdMappingEventHandler(object sender, IdMappingEventArgs e);
}
