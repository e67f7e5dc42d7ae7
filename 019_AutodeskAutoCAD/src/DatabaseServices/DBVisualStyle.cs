/*
 * Wraps a native visual style and reads and writes its name and description through the
 * named-value store of DBObject.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A visual style: its name and description.</summary>
    [Wrapper("AcDbVisualStyle")]
    public class DBVisualStyle : DBObject
    {
        public DBVisualStyle() : base(NativeMethods.ObjectNew("AcDbVisualStyle"), true)
        {
        }

        protected internal DBVisualStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// A value that was never set reads as the empty string rather than null.
        /// </summary>
        public string Name { get => ObjectGet("DBVisualStyle.Name", string.Empty); set => ObjectSet("DBVisualStyle.Name", value); }
        public string Description { get => ObjectGet("DBVisualStyle.Description", string.Empty); set => ObjectSet("DBVisualStyle.Description", value); }
    }
}
