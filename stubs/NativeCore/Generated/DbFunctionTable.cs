// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of the DatabaseServices NativeFunctionTable: function pointers made from delegates of the exact nested delegate types the callers cast to.
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

namespace Autodesk.AutoCAD.DatabaseServices
{

    internal static unsafe partial class NativeFunctionTable
    {
        private static global::System.IntPtr Fp(global::System.Type owner, string nestedDelegate, string method) => G.Fp(owner, nestedDelegate, typeof(NativeFunctionTable), method);
        internal static readonly global::System.IntPtr AcDbLeader_set_HasArrowHead = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "HasArrowHeadSetFunc", nameof(AcDbLeader_set_HasArrowHead_));
        private static void AcDbLeader_set_HasArrowHead_(global::AcDbLeader* a0, byte a1) { G.Set(G.St(a0), "Leader.HasArrowHead", a1); }
        internal static readonly global::System.IntPtr AcDbLeader_set_IsSplined = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "IsSplinedSetFunc", nameof(AcDbLeader_set_IsSplined_));
        private static void AcDbLeader_set_IsSplined_(global::AcDbLeader* a0, byte a1) { G.Set(G.St(a0), "Leader.IsSplined", a1); }
        internal static readonly global::System.IntPtr AcDbLeader_SetDimstyleData = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "SetDimstyleDataFunc", nameof(AcDbLeader_SetDimstyleData_));
        private static int AcDbLeader_SetDimstyleData_(global::AcDbLeader* a0, global::AcDbDimStyleTableRecord* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbLeader_get_AnnoType = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "AnnoTypeGetFunc", nameof(AcDbLeader_get_AnnoType_));
        private static global::AcDbLeader.AnnoType AcDbLeader_get_AnnoType_(global::AcDbLeader* a0) => G.Get<global::AcDbLeader.AnnoType>(G.St(a0), "Leader.AnnoType");
        internal static readonly global::System.IntPtr AcDbLeader_get_AnnoHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "AnnoHeightGetFunc", nameof(AcDbLeader_get_AnnoHeight_));
        private static double AcDbLeader_get_AnnoHeight_(global::AcDbLeader* a0) => G.Get<double>(G.St(a0), "Leader.AnnoHeight");
        internal static readonly global::System.IntPtr AcDbLeader_get_AnnoWidth = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Leader), "AnnoWidthGetFunc", nameof(AcDbLeader_get_AnnoWidth_));
        private static double AcDbLeader_get_AnnoWidth_(global::AcDbLeader* a0) => G.Get<double>(G.St(a0), "Leader.AnnoWidth");
        internal static readonly global::System.IntPtr AcDbMText_get_Rotation = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "RotationGetFunc", nameof(AcDbMText_get_Rotation_));
        private static double AcDbMText_get_Rotation_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.Rotation");
        internal static readonly global::System.IntPtr AcDbMText_set_Rotation = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "RotationSetFunc", nameof(AcDbMText_set_Rotation_));
        private static int AcDbMText_set_Rotation_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.Rotation", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_Width = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "WidthGetFunc", nameof(AcDbMText_get_Width_));
        private static double AcDbMText_get_Width_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.Width");
        internal static readonly global::System.IntPtr AcDbMText_set_Width = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "WidthSetFunc", nameof(AcDbMText_set_Width_));
        private static int AcDbMText_set_Width_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.Width", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_Ascent = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "AscentGetFunc", nameof(AcDbMText_get_Ascent_));
        private static double AcDbMText_get_Ascent_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.Ascent");
        internal static readonly global::System.IntPtr AcDbMText_get_Descent = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "DescentGetFunc", nameof(AcDbMText_get_Descent_));
        private static double AcDbMText_get_Descent_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.Descent");
        internal static readonly global::System.IntPtr AcDbMText_get_TextHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "TextHeightGetFunc", nameof(AcDbMText_get_TextHeight_));
        private static double AcDbMText_get_TextHeight_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.TextHeight");
        internal static readonly global::System.IntPtr AcDbMText_set_TextHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "TextHeightSetFunc", nameof(AcDbMText_set_TextHeight_));
        private static int AcDbMText_set_TextHeight_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.TextHeight", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_Attachment = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "AttachmentGetFunc", nameof(AcDbMText_get_Attachment_));
        private static global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint AcDbMText_get_Attachment_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint>(G.St(a0), "MText.Attachment");
        internal static readonly global::System.IntPtr AcDbMText_set_Attachment = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "AttachmentSetFunc", nameof(AcDbMText_set_Attachment_));
        private static int AcDbMText_set_Attachment_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint a1) => G.Set(G.St(a0), "MText.Attachment", a1);
        internal static readonly global::System.IntPtr AcDbMText_SetAttachmentMovingLocation = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "SetAttachmentMovingLocationFunc", nameof(AcDbMText_SetAttachmentMovingLocation_));
        private static int AcDbMText_SetAttachmentMovingLocation_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.AttachmentPoint a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_get_FlowDirection = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "FlowDirectionGetFunc", nameof(AcDbMText_get_FlowDirection_));
        private static global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.FlowDirection AcDbMText_get_FlowDirection_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.FlowDirection>(G.St(a0), "MText.FlowDirection");
        internal static readonly global::System.IntPtr AcDbMText_set_FlowDirection = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "FlowDirectionSetFunc", nameof(AcDbMText_set_FlowDirection_));
        private static int AcDbMText_set_FlowDirection_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.FlowDirection a1) => G.Set(G.St(a0), "MText.FlowDirection", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_ActualHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ActualHeightGetFunc", nameof(AcDbMText_get_ActualHeight_));
        private static double AcDbMText_get_ActualHeight_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::System.IntPtr a1) => G.Get<double>(G.St(a0), G.K("MText.ActualHeight", a1));
        internal static readonly global::System.IntPtr AcDbMText_get_ActualWidth = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ActualWidthGetFunc", nameof(AcDbMText_get_ActualWidth_));
        private static double AcDbMText_get_ActualWidth_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.ActualWidth");
        internal static readonly global::System.IntPtr AcDbMText_CorrectSpelling = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "CorrectSpellingFunc", nameof(AcDbMText_CorrectSpelling_));
        private static int AcDbMText_CorrectSpelling_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_GetBoundingPoints = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "GetBoundingPointsFunc", nameof(AcDbMText_GetBoundingPoints_));
        private static void AcDbMText_GetBoundingPoints_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::System.IntPtr a1) { }
        internal static readonly global::System.IntPtr AcDbMText_ConvertFieldToText = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ConvertFieldToTextFunc", nameof(AcDbMText_ConvertFieldToText_));
        private static int AcDbMText_ConvertFieldToText_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_get_NonBreakSpace = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "NonBreakSpaceGetFunc", nameof(AcDbMText_get_NonBreakSpace_));
        private static global::System.IntPtr AcDbMText_get_NonBreakSpace_() => (global::System.IntPtr)G.Const("\\~");
        internal static readonly global::System.IntPtr AcDbMText_get_OverlineOn = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "OverlineOnGetFunc", nameof(AcDbMText_get_OverlineOn_));
        private static global::System.IntPtr AcDbMText_get_OverlineOn_() => (global::System.IntPtr)G.Const("\\O");
        internal static readonly global::System.IntPtr AcDbMText_get_OverlineOff = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "OverlineOffGetFunc", nameof(AcDbMText_get_OverlineOff_));
        private static global::System.IntPtr AcDbMText_get_OverlineOff_() => (global::System.IntPtr)G.Const("\\o");
        internal static readonly global::System.IntPtr AcDbMText_get_UnderlineOn = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "UnderlineOnGetFunc", nameof(AcDbMText_get_UnderlineOn_));
        private static global::System.IntPtr AcDbMText_get_UnderlineOn_() => (global::System.IntPtr)G.Const("\\L");
        internal static readonly global::System.IntPtr AcDbMText_get_UnderlineOff = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "UnderlineOffGetFunc", nameof(AcDbMText_get_UnderlineOff_));
        private static global::System.IntPtr AcDbMText_get_UnderlineOff_() => (global::System.IntPtr)G.Const("\\l");
        internal static readonly global::System.IntPtr AcDbMText_get_StrikethroughOn = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "StrikethroughOnGetFunc", nameof(AcDbMText_get_StrikethroughOn_));
        private static global::System.IntPtr AcDbMText_get_StrikethroughOn_() => (global::System.IntPtr)G.Const("\\K");
        internal static readonly global::System.IntPtr AcDbMText_get_StrikethroughOff = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "StrikethroughOffGetFunc", nameof(AcDbMText_get_StrikethroughOff_));
        private static global::System.IntPtr AcDbMText_get_StrikethroughOff_() => (global::System.IntPtr)G.Const("\\k");
        internal static readonly global::System.IntPtr AcDbMText_get_ColorChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColorChangeGetFunc", nameof(AcDbMText_get_ColorChange_));
        private static global::System.IntPtr AcDbMText_get_ColorChange_() => (global::System.IntPtr)G.Const("\\C");
        internal static readonly global::System.IntPtr AcDbMText_get_FontChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "FontChangeGetFunc", nameof(AcDbMText_get_FontChange_));
        private static global::System.IntPtr AcDbMText_get_FontChange_() => (global::System.IntPtr)G.Const("\\F");
        internal static readonly global::System.IntPtr AcDbMText_get_HeightChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "HeightChangeGetFunc", nameof(AcDbMText_get_HeightChange_));
        private static global::System.IntPtr AcDbMText_get_HeightChange_() => (global::System.IntPtr)G.Const("\\H");
        internal static readonly global::System.IntPtr AcDbMText_get_WidthChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "WidthChangeGetFunc", nameof(AcDbMText_get_WidthChange_));
        private static global::System.IntPtr AcDbMText_get_WidthChange_() => (global::System.IntPtr)G.Const("\\W");
        internal static readonly global::System.IntPtr AcDbMText_get_ObliqueChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ObliqueChangeGetFunc", nameof(AcDbMText_get_ObliqueChange_));
        private static global::System.IntPtr AcDbMText_get_ObliqueChange_() => (global::System.IntPtr)G.Const("\\Q");
        internal static readonly global::System.IntPtr AcDbMText_get_TrackChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "TrackChangeGetFunc", nameof(AcDbMText_get_TrackChange_));
        private static global::System.IntPtr AcDbMText_get_TrackChange_() => (global::System.IntPtr)G.Const("\\T");
        internal static readonly global::System.IntPtr AcDbMText_get_LineBreak = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "LineBreakGetFunc", nameof(AcDbMText_get_LineBreak_));
        private static global::System.IntPtr AcDbMText_get_LineBreak_() => (global::System.IntPtr)G.Const("\\P");
        internal static readonly global::System.IntPtr AcDbMText_get_ParagraphBreak = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ParagraphBreakGetFunc", nameof(AcDbMText_get_ParagraphBreak_));
        private static global::System.IntPtr AcDbMText_get_ParagraphBreak_() => (global::System.IntPtr)G.Const("\\P");
        internal static readonly global::System.IntPtr AcDbMText_get_StackStart = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "StackStartGetFunc", nameof(AcDbMText_get_StackStart_));
        private static global::System.IntPtr AcDbMText_get_StackStart_() => (global::System.IntPtr)G.Const("\\S");
        internal static readonly global::System.IntPtr AcDbMText_get_AlignChange = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "AlignChangeGetFunc", nameof(AcDbMText_get_AlignChange_));
        private static global::System.IntPtr AcDbMText_get_AlignChange_() => (global::System.IntPtr)G.Const("\\A");
        internal static readonly global::System.IntPtr AcDbMText_get_BlockBegin = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BlockBeginGetFunc", nameof(AcDbMText_get_BlockBegin_));
        private static global::System.IntPtr AcDbMText_get_BlockBegin_() => (global::System.IntPtr)G.Const("{");
        internal static readonly global::System.IntPtr AcDbMText_get_BlockEnd = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BlockEndGetFunc", nameof(AcDbMText_get_BlockEnd_));
        private static global::System.IntPtr AcDbMText_get_BlockEnd_() => (global::System.IntPtr)G.Const("}");
        internal static readonly global::System.IntPtr AcDbMText_get_LineSpacingStyle = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "LineSpacingStyleGetFunc", nameof(AcDbMText_get_LineSpacingStyle_));
        private static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle AcDbMText_get_LineSpacingStyle_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle>(G.St(a0), "MText.LineSpacingStyle");
        internal static readonly global::System.IntPtr AcDbMText_set_LineSpacingStyle = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "LineSpacingStyleSetFunc", nameof(AcDbMText_set_LineSpacingStyle_));
        private static int AcDbMText_set_LineSpacingStyle_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineSpacingStyle a1) => G.Set(G.St(a0), "MText.LineSpacingStyle", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_LineSpacingFactor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "LineSpacingFactorGetFunc", nameof(AcDbMText_get_LineSpacingFactor_));
        private static double AcDbMText_get_LineSpacingFactor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.LineSpacingFactor");
        internal static readonly global::System.IntPtr AcDbMText_set_LineSpacingFactor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "LineSpacingFactorSetFunc", nameof(AcDbMText_set_LineSpacingFactor_));
        private static int AcDbMText_set_LineSpacingFactor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.LineSpacingFactor", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_BackgroundFill = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BackgroundFillGetFunc", nameof(AcDbMText_get_BackgroundFill_));
        private static bool AcDbMText_get_BackgroundFill_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<bool>(G.St(a0), "MText.BackgroundFill");
        internal static readonly global::System.IntPtr AcDbMText_set_BackgroundFill = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BackgroundFillSetFunc", nameof(AcDbMText_set_BackgroundFill_));
        private static int AcDbMText_set_BackgroundFill_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, byte a1) => G.Set(G.St(a0), "MText.BackgroundFill", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_BackgroundFillColor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BackgroundFillColorGetFunc", nameof(AcDbMText_get_BackgroundFillColor_));
        private static int AcDbMText_get_BackgroundFillColor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::AcCmColor* a1) { G.Fill(a1, G.Get<object>(G.St(a0), "MText.BackgroundFillColor")); return 0; }
        internal static readonly global::System.IntPtr AcDbMText_set_BackgroundFillColor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BackgroundFillColorSetFunc", nameof(AcDbMText_set_BackgroundFillColor_));
        private static int AcDbMText_set_BackgroundFillColor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "MText.BackgroundFillColor", G.Snap(a1));
        internal static readonly global::System.IntPtr AcDbMText_set_BackgroundScaleFactor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "BackgroundScaleFactorSetFunc", nameof(AcDbMText_set_BackgroundScaleFactor_));
        private static int AcDbMText_set_BackgroundScaleFactor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.BackgroundScaleFactor", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_UseBackgroundColor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "UseBackgroundColorGetFunc", nameof(AcDbMText_get_UseBackgroundColor_));
        private static bool AcDbMText_get_UseBackgroundColor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<bool>(G.St(a0), "MText.UseBackgroundColor");
        internal static readonly global::System.IntPtr AcDbMText_set_UseBackgroundColor = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "UseBackgroundColorSetFunc", nameof(AcDbMText_set_UseBackgroundColor_));
        private static int AcDbMText_set_UseBackgroundColor_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, byte a1) => G.Set(G.St(a0), "MText.UseBackgroundColor", a1);
        internal static readonly global::System.IntPtr AcDbMText_get_ShowBorders = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ShowBordersGetFunc", nameof(AcDbMText_get_ShowBorders_));
        private static bool AcDbMText_get_ShowBorders_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<bool>(G.St(a0), "MText.ShowBorders");
        internal static readonly global::System.IntPtr AcDbMText_set_ShowBorders = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ShowBordersSetFunc", nameof(AcDbMText_set_ShowBorders_));
        private static int AcDbMText_set_ShowBorders_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, byte a1) => G.Set(G.St(a0), "MText.ShowBorders", a1);
        internal static readonly global::System.IntPtr AcDbMText_SetDynamicColumns = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "SetDynamicColumnsFunc", nameof(AcDbMText_SetDynamicColumns_));
        private static int AcDbMText_SetDynamicColumns_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1, double a2, bool a3) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_SetStaticColumns = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "SetStaticColumnsFunc", nameof(AcDbMText_SetStaticColumns_));
        private static int AcDbMText_SetStaticColumns_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1, double a2, int a3) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnType = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnTypeSetFunc", nameof(AcDbMText_set_ColumnType_));
        private static int AcDbMText_set_ColumnType_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.ColumnType a1) => G.Set(G.St(a0), "MText.ColumnType", a1);
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnCount = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnCountSetFunc", nameof(AcDbMText_set_ColumnCount_));
        private static int AcDbMText_set_ColumnCount_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, int a1) => G.Set(G.St(a0), "MText.ColumnCount", a1);
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnAutoHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnAutoHeightSetFunc", nameof(AcDbMText_set_ColumnAutoHeight_));
        private static int AcDbMText_set_ColumnAutoHeight_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, byte a1) => G.Set(G.St(a0), "MText.ColumnAutoHeight", a1);
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnWidth = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnWidthSetFunc", nameof(AcDbMText_set_ColumnWidth_));
        private static int AcDbMText_set_ColumnWidth_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.ColumnWidth", a1);
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnGutterWidth = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnGutterWidthSetFunc", nameof(AcDbMText_set_ColumnGutterWidth_));
        private static int AcDbMText_set_ColumnGutterWidth_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.ColumnGutterWidth", a1);
        internal static readonly global::System.IntPtr AcDbMText_set_ColumnFlowReversed = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "ColumnFlowReversedSetFunc", nameof(AcDbMText_set_ColumnFlowReversed_));
        private static int AcDbMText_set_ColumnFlowReversed_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, byte a1) => G.Set(G.St(a0), "MText.ColumnFlowReversed", a1);
        internal static readonly global::System.IntPtr AcDbMText_SetColumnHeight = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "SetColumnHeightFunc", nameof(AcDbMText_SetColumnHeight_));
        private static int AcDbMText_SetColumnHeight_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, int a1, double a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbMText_get_Height = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "HeightGetFunc", nameof(AcDbMText_get_Height_));
        private static double AcDbMText_get_Height_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0) => G.Get<double>(G.St(a0), "MText.Height");
        internal static readonly global::System.IntPtr AcDbMText_set_Height = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.MText), "HeightSetFunc", nameof(AcDbMText_set_Height_));
        private static int AcDbMText_set_Height_(global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a0, double a1) => G.Set(G.St(a0), "MText.Height", a1);
        internal static readonly global::System.IntPtr AcDbMline_get_Justification = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "JustificationGetFunc", nameof(AcDbMline_get_Justification_));
        private static sbyte AcDbMline_get_Justification_(global::AcDbMline* a0) => G.Get<sbyte>(G.St(a0), "Mline.Justification");
        internal static readonly global::System.IntPtr AcDbMline_set_Justification = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "JustificationSetFunc", nameof(AcDbMline_set_Justification_));
        private static int AcDbMline_set_Justification_(global::AcDbMline* a0, sbyte a1) => G.Set(G.St(a0), "Mline.Justification", a1);
        internal static readonly global::System.IntPtr AcDbMline_get_Scale = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "ScaleGetFunc", nameof(AcDbMline_get_Scale_));
        private static double AcDbMline_get_Scale_(global::AcDbMline* a0) => G.Get<double>(G.St(a0), "Mline.Scale");
        internal static readonly global::System.IntPtr AcDbMline_set_Scale = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "ScaleSetFunc", nameof(AcDbMline_set_Scale_));
        private static int AcDbMline_set_Scale_(global::AcDbMline* a0, double a1) => G.Set(G.St(a0), "Mline.Scale", a1);
        internal static readonly global::System.IntPtr AcDbMline_get_IsClosed = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "IsClosedGetFunc", nameof(AcDbMline_get_IsClosed_));
        private static bool AcDbMline_get_IsClosed_(global::AcDbMline* a0) => G.Get<bool>(G.St(a0), "Mline.IsClosed");
        internal static readonly global::System.IntPtr AcDbMline_set_IsClosed = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "IsClosedSetFunc", nameof(AcDbMline_set_IsClosed_));
        private static int AcDbMline_set_IsClosed_(global::AcDbMline* a0, byte a1) => G.Set(G.St(a0), "Mline.IsClosed", a1);
        internal static readonly global::System.IntPtr AcDbMline_get_SupressStartCaps = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "SupressStartCapsGetFunc", nameof(AcDbMline_get_SupressStartCaps_));
        private static bool AcDbMline_get_SupressStartCaps_(global::AcDbMline* a0) => G.Get<bool>(G.St(a0), "Mline.SupressStartCaps");
        internal static readonly global::System.IntPtr AcDbMline_set_SupressStartCaps = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "SupressStartCapsSetFunc", nameof(AcDbMline_set_SupressStartCaps_));
        private static void AcDbMline_set_SupressStartCaps_(global::AcDbMline* a0, byte a1) { G.Set(G.St(a0), "Mline.SupressStartCaps", a1); }
        internal static readonly global::System.IntPtr AcDbMline_get_SupressEndCaps = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "SupressEndCapsGetFunc", nameof(AcDbMline_get_SupressEndCaps_));
        private static bool AcDbMline_get_SupressEndCaps_(global::AcDbMline* a0) => G.Get<bool>(G.St(a0), "Mline.SupressEndCaps");
        internal static readonly global::System.IntPtr AcDbMline_set_SupressEndCaps = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "SupressEndCapsSetFunc", nameof(AcDbMline_set_SupressEndCaps_));
        private static void AcDbMline_set_SupressEndCaps_(global::AcDbMline* a0, byte a1) { G.Set(G.St(a0), "Mline.SupressEndCaps", a1); }
        internal static readonly global::System.IntPtr AcDbMline_get_NumberOfVertices = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Mline), "NumberOfVerticesGetFunc", nameof(AcDbMline_get_NumberOfVertices_));
        private static int AcDbMline_get_NumberOfVertices_(global::AcDbMline* a0) => G.Get<int>(G.St(a0), "Mline.NumberOfVertices");
        internal static readonly global::System.IntPtr AcDbPolyline_get_Plinegen = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "PlinegenGetFunc", nameof(AcDbPolyline_get_Plinegen_));
        private static bool AcDbPolyline_get_Plinegen_(global::AcDbPolyline* a0) => G.Get<bool>(G.St(a0), "Polyline.Plinegen");
        internal static readonly global::System.IntPtr AcDbPolyline_set_Plinegen = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "PlinegenSetFunc", nameof(AcDbPolyline_set_Plinegen_));
        private static void AcDbPolyline_set_Plinegen_(global::AcDbPolyline* a0, byte a1) { G.Set(G.St(a0), "Polyline.Plinegen", a1); }
        internal static readonly global::System.IntPtr AcDbPolyline_get_Elevation = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "ElevationGetFunc", nameof(AcDbPolyline_get_Elevation_));
        private static double AcDbPolyline_get_Elevation_(global::AcDbPolyline* a0) => G.Get<double>(G.St(a0), "Polyline.Elevation");
        internal static readonly global::System.IntPtr AcDbPolyline_get_Thickness = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "ThicknessGetFunc", nameof(AcDbPolyline_get_Thickness_));
        private static double AcDbPolyline_get_Thickness_(global::AcDbPolyline* a0) => G.Get<double>(G.St(a0), "Polyline.Thickness");
        internal static readonly global::System.IntPtr AcDbPolyline_MinimizeMemory = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "MinimizeMemoryFunc", nameof(AcDbPolyline_MinimizeMemory_));
        private static int AcDbPolyline_MinimizeMemory_(global::AcDbPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static readonly global::System.IntPtr AcDbPolyline_MaximizeMemory = Fp(typeof(global::Autodesk.AutoCAD.DatabaseServices.Polyline), "MaximizeMemoryFunc", nameof(AcDbPolyline_MaximizeMemory_));
        private static int AcDbPolyline_MaximizeMemory_(global::AcDbPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    }
}
