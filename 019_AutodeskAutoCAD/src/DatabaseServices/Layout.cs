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

        /// <summary>A new layout, to be added to the layout dictionary.</summary>
        public Layout() : base(NativeMethods.ObjectNew("AcDbLayout"), true)
        {
        }

        public string LayoutName { get => ObjectGet("Layout.LayoutName", string.Empty); set => ObjectSet("Layout.LayoutName", value); }

        /// <summary>The layout's place among the layout tabs (0 for model space).</summary>
        public int TabOrder { get => ObjectGet("Layout.TabOrder", 0); set => ObjectSet("Layout.TabOrder", value); }

        public ObjectId BlockTableRecordId => new ObjectId(ObjectGet("Layout.BlockTableRecordId", IntPtr.Zero));
    }
}
