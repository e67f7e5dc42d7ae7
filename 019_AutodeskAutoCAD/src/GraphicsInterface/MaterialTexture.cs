/*
 * Minimal managed wrapper for a native material texture that adds only a typed pointer accessor
 * and a pass-through constructor on top of RXObject.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface {
    [Wrapper("AcGiMaterialTexture")]
    public class MaterialTexture : RXObject {
        internal unsafe AcGiMaterialTexture* GetImpObj() {
            return (AcGiMaterialTexture*)base.GetImpObj();
        }

        protected internal MaterialTexture(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }
}
