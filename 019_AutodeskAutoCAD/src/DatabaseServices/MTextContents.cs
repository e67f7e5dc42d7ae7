using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The members of MText that the native half holds: construction, contents and location.</summary>
    public unsafe partial class MText
    {
        public MText() : base(NativeMethods.ObjectNew("AcDbMText"), true)
        {
        }

        /// <summary>The text with its formatting codes.</summary>
        public string Contents { get => ObjectGet("MText.Contents", string.Empty); set => ObjectSet("MText.Contents", value); }

        public Point3d Location { get => ObjectGet("MText.Location", Point3d.Origin); set => ObjectSet("MText.Location", value); }
    }
}
