/*
 * MaterialTexture wrapper that adds only a typed view of its native pointer. It is public and
 * non-abstract, but only derived or same-assembly code can construct it.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    [Wrapper("AcGiProceduralTexture")]
    public class ProceduralTexture : MaterialTexture
    {
        protected internal ProceduralTexture(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AcGiProceduralTexture* GetImpObj()
        {
            return (AcGiProceduralTexture*)base.GetImpObj();
        }
    }
}
