using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    /// <summary>A material map: its source, texture, blend factor and mapper.</summary>
    [Wrapper("AcGiMaterialMap")]
    public class MaterialMap : RXObject
    {
        internal protected MaterialMap(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        internal new unsafe AcGiMaterialMap* GetImpObj()
        {
            return (AcGiMaterialMap*)base.GetImpObj();
        }

        /// <summary>Wraps a native map without owning it; null for a null pointer.</summary>
        internal static unsafe MaterialMap FromImpObj(AcGiMaterialMap* map)
        {
            return map == null ? null : new MaterialMap(new IntPtr(map), false);
        }

        /// <summary>The native map of a managed one; null for null.</summary>
        internal static unsafe AcGiMaterialMap* GetImpRef(MaterialMap map)
        {
            return map == null ? null : map.GetImpObj();
        }
    }
}
