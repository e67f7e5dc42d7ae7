/*
 * Sealed concrete Entity wrapper whose only member passes the native pointer and autoDelete flag
 * to Entity.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    sealed class ImpEntity : Entity
    {
        protected internal ImpEntity(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
