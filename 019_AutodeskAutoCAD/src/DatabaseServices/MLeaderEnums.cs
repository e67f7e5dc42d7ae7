/*
 * Multileader style codes for block connection, content type and draw order, plus marker codes for
 * multileader parts.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMLeaderStyle::BlockConnectionType")]
    public enum BlockConnectionType
    {
        ConnectExtents = 0,
        ConnectBase
    }

    [Wrapper("AcDbMLeaderStyle::ContentType")]
    public enum ContentType
    {
        NoneContent = 0,
        BlockContent,
        MTextContent,
        ToleranceContent
    }

    [Wrapper("AcDbMLeaderStyle::DrawLeaderOrderType")]
    public enum DrawLeaderOrderType
    {
        DrawLeaderHeadFirst,
        DrawLeaderTailFirst
    }

    [Wrapper("AcDbMLeaderStyle::DrawMLeaderOrderType")]
    public enum DrawMLeaderOrderType
    {
        DrawContentFirst,
        DrawLeaderFirst
    }

    [Wrapper("AcDbMLeader::gsMarkType")]
    public enum GsMarkType
    {
        None = 0,
        ArrowMark = 1,
        /// <summary>
        /// Marker codes are explicit and sparse: LeaderLineMark is 0x1389 (5001), DoglegMark is
        /// 0x2711 (10001), and the content marks span 0x3a99 to 0x3a9c (15001 to 15004), with
        /// BlockMark the highest at 15004 though it is listed first.
        /// </summary>
        LeaderLineMark = 0x1389,
        DoglegMark = 0x2711,
        BlockMark = 0x3a9c,
        MTextMark = 0x3a99,
        MTextUnderLineMark = 0x3a9a,
        ToleranceMark = 0x3a9b
    }
}
