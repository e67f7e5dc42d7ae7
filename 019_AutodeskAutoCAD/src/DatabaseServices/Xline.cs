using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wrapper class for the AcDbXline.
    /// </summary>
    [Wrapper("AcDbXline")]
    [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Xline, acdbmgd]], acdbmgd")]
    public class Xline : Curve
    {
        /// <summary>
        /// Returns a pointer to the unmanaged type that is wrapped by this class.
        /// </summary>
        internal unsafe AcDbXline* GetImpObj()
        {
            // The cast is valid only because instances are built around an AcDbXline pointer; a
            // derived wrapper must keep that unmanaged type.
            return (AcDbXline *)base.GetImpObj();
        }

        /// <summary>
        /// Protected so derived wrappers can chain to it; autoDelete passes ownership of the
        /// unmanaged line to the base wrapper.
        /// </summary>
        protected internal Xline(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }
    }
}
