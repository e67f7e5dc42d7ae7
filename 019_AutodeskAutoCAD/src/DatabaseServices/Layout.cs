using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A layout of the drawing (model or a sheet) and the block that holds its entities.</summary>
    [Wrapper("AcDbLayout")]
    public class Layout : DBObject
    {
        protected internal Layout(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public string LayoutName { get => ObjectGet("Layout.LayoutName", string.Empty); set => ObjectSet("Layout.LayoutName", value); }

        public ObjectId BlockTableRecordId => new ObjectId(ObjectGet("Layout.BlockTableRecordId", IntPtr.Zero));
    }
}
