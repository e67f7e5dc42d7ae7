/*
 * Base for wrappers of a native filer of the text exchange format, exposing its pointer as the
 * native filer type to derived classes.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A filer of the CAD host's text exchange format.</summary>
    [Wrapper("AcDbDxfFiler")]
    public abstract class DxfFiler : RXObject
    {
        internal unsafe AcDbDxfFiler* GetImpObj()
        {
            return (AcDbDxfFiler*)base.GetImpObj();
        }

        private protected DxfFiler(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
