/*
 * Block scaling, proxy graphics metafile and dimension center mark codes, plus the block insertion
 * points event handler signature.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // OwnerEnums  
    [Wrapper("AcDbBlockTableRecord::BlockScaling")]
    public enum BlockScaling
    {
        Any = 0,
        Uniform
    }

    // AcDbProxyEntity::GraphicsMetafileType
    [Wrapper("AcDbProxyEntity::GraphicsMetafileType")]
    public enum GraphicsMetafileType
    {
        NoMetafile = 0,
        BoundingBox,
        FullGraphics
    }

    public enum DimensionCenterMarkType
    {
        Mark = 0,
        Line = 1,
        None = 2
    }
    public delegate void BlockInsertionPointsEventHandler(object sender, BlockInsertionPointsEventArgs e);
}
