/*
 * Declares the event handler signature that carries BeginInsertEventArgs.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
}
