/*
 * Sealed concrete form of AbstractViewTable, which is abstract and cannot be created itself; it
 * only forwards the native pointer and auto-delete flag.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [DefaultMember("Item")]
    internal sealed class ImpAbstractViewTable : AbstractViewTable
    {
        protected internal ImpAbstractViewTable(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
