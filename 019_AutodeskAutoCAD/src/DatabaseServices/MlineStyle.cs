/*
 * Wraps a native multiline style: the public constructor creates and owns a new native object, the
 * protected one wraps an existing pointer, and Name and Description pass through keyed native get
 * and set calls.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A multiline style: its name and description.</summary>
    [Wrapper("AcDbMlineStyle")]
    public class MlineStyle : DBObject
    {
        public MlineStyle() : base(NativeMethods.ObjectNew("AcDbMlineStyle"), true)
        {
        }

        protected internal MlineStyle(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public string Name { get => ObjectGet("MlineStyle.Name", string.Empty); set => ObjectSet("MlineStyle.Name", value); }
        public string Description { get => ObjectGet("MlineStyle.Description", string.Empty); set => ObjectSet("MlineStyle.Description", value); }
    }
}
