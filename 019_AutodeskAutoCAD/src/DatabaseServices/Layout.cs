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

        /// <summary>The layout's name, also its key in the layout dictionary; a name in use is eDuplicateRecordName.</summary>
        public unsafe string LayoutName
        {
            get => ObjectGet("Layout.LayoutName", string.Empty);
            set
            {
                int status = NativeMethods.LayoutSetName((AcDbObject*)GetImpObj(), value);
                GC.KeepAlive(this);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
            }
        }

        /// <summary>The layout's place among the layout tabs (0 for model space).</summary>
        public int TabOrder { get => ObjectGet("Layout.TabOrder", 0); set => ObjectSet("Layout.TabOrder", value); }

        public ObjectId BlockTableRecordId => new ObjectId(ObjectGet("Layout.BlockTableRecordId", IntPtr.Zero));

        /// <summary>Adds the new layout to the drawing's layout dictionary under its name; its entities are the block's.</summary>
        public unsafe void AddToLayoutDictionary(Database database, ObjectId blockTableRecordId)
        {
            int status = NativeMethods.LayoutAddToDictionary((AcDbObject*)GetImpObj(), database.GetImpObj(), blockTableRecordId.OldIdPtr);
            GC.KeepAlive(this);
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            AutoDelete = false;
        }
    }
}
