/*
 * Sealed concrete form of AbstractViewTableRecord that only forwards its native pointer and
 * auto-delete flag to the base constructor.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal sealed class ImpAbstractViewTableRecord : AbstractViewTableRecord
    {
        protected internal ImpAbstractViewTableRecord(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
