/*
 * Abstract SymbolTable subclass whose constructor passes a native pointer and an auto-delete flag
 * unchanged to the base class; its default member is Item.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AcDbAbstractViewTable")]
    [DefaultMember("Item")]
    public abstract class AbstractViewTable : SymbolTable, IEnumerable
    {
        protected internal AbstractViewTable(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
