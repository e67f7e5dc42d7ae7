// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points in the native halves of DatabaseServices wrapper classes (self-static Class.NativeX and unqualified calls).
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

namespace Autodesk.AutoCAD.DatabaseServices
{

    unsafe partial class AlignedDimension
    {
        internal static double AcDbAlignedDimension_getOblique(global::AcDbAlignedDimension* a0) => G.Get<double>(G.St(a0), "AlignedDimension.Oblique");
        internal static int AcDbAlignedDimension_setOblique(global::AcDbAlignedDimension* a0, double a1) => G.Set(G.St(a0), "AlignedDimension.Oblique", a1);
    }

    static unsafe partial class Native
    {
        internal static double AcDbArcDimension_getArcStartParam(global::AcDbArcDimension* a0) => G.Get<double>(G.St(a0), "ArcDimension.ArcStartParam");
        internal static double AcDbArcDimension_getArcEndParam(global::AcDbArcDimension* a0) => G.Get<double>(G.St(a0), "ArcDimension.ArcEndParam");
        internal static int AcDbArcDimension_ArcSymbolType_get(global::AcDbArcDimension* a0) => G.Get<int>(G.St(a0), "ArcDimension.ArcSymbolType");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbArcDimension_ArcSymbolType_set(global::AcDbArcDimension* a0, int a1) { G.Set(G.St(a0), "ArcDimension.ArcSymbolType", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static bool AcDbArcDimension_isPartial(global::AcDbArcDimension* a0) => G.Get<bool>(G.St(a0), "ArcDimension.IsPartial");
        internal static bool AcDbArcDimension_hasLeader(global::AcDbArcDimension* a0) => G.Get<bool>(G.St(a0), "ArcDimension.HasLeader");
        internal static double AcDbRadialDimensionLarge_getJogAngle(global::AcDbRadialDimensionLarge* a0) => G.Get<double>(G.St(a0), "RadialDimensionLarge.JogAngle");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbRadialDimensionLarge_setJogAngle(global::AcDbRadialDimensionLarge* a0, double a1) { G.Set(G.St(a0), "RadialDimensionLarge.JogAngle", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static global::AcDbSection.State AcDbSection_getState(global::AcDbSection* a0) => G.Get<global::AcDbSection.State>(G.St(a0), "Section.State");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setState(global::AcDbSection* a0, global::AcDbSection.State a1) { G.Set(G.St(a0), "Section.State", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static bool AcDbSection_isSlice(global::AcDbSection* a0) => G.Get<bool>(G.St(a0), "Section.IsSlice");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setIsSlice(global::AcDbSection* a0, bool a1) { G.Set(G.St(a0), "Section.IsSlice", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getThicknessDepth(global::AcDbSection* a0) => G.Get<double>(G.St(a0), "Section.ThicknessDepth");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setThicknessDepth(global::AcDbSection* a0, double a1) { G.Set(G.St(a0), "Section.ThicknessDepth", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static bool AcDbSection_getHasJogs(global::AcDbSection* a0) => G.Get<bool>(G.St(a0), "Section.HasJogs");
        internal static char* AcDbSection_NameConst_get(global::AcDbSection* a0) => G.Str(G.St(a0), "Section.Name");
        internal static int AcDbSection_getIndicatorTransparency(global::AcDbSection* a0) => G.Get<int>(G.St(a0), "Section.IndicatorTransparency");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setIndicatorTransparency(global::AcDbSection* a0, int a1) { G.Set(G.St(a0), "Section.IndicatorTransparency", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setIndicatorFillColor(global::AcDbSection* a0, global::AcCmColor* a1) { G.Set(G.St(a0), "Section.IndicatorFillColor", G.Snap(a1)); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_getVertices(global::AcDbSection* a0, global::gj* a1) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus>(G.St(a0), G.K("Section.Vertices", (global::System.IntPtr)a1));
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setVertices(global::AcDbSection* a0, global::gj* a1) { G.Set(G.St(a0), "Section.Vertices", (global::System.IntPtr)a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getHeight(global::AcDbSection* a0, global::AcDbSection.Height a1) => G.Get<double>(G.St(a0), G.K("Section.Height", a1));
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setHeight(global::AcDbSection* a0, global::AcDbSection.Height a1, double a2) { G.Set(G.St(a0), G.K("Section.Height", a1), a2); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static bool AcDbSection_isLiveSectionEnabled(global::AcDbSection* a0) => G.Get<bool>(G.St(a0), "Section.IsLiveSectionEnabled");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setLiveSectionEnabled(global::AcDbSection* a0, bool a1) { G.Set(G.St(a0), "Section.IsLiveSectionEnabled", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getElevation(global::AcDbSection* a0) => G.Get<double>(G.St(a0), "Section.Elevation");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setElevation(global::AcDbSection* a0, double a1) { G.Set(G.St(a0), "Section.Elevation", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getTopPlane(global::AcDbSection* a0) => G.Get<double>(G.St(a0), "Section.TopPlane");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setTopPlane(global::AcDbSection* a0, double a1) { G.Set(G.St(a0), "Section.TopPlane", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getBottomPlane(global::AcDbSection* a0) => G.Get<double>(G.St(a0), "Section.BottomPlane");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setBottomPlane(global::AcDbSection* a0, double a1) { G.Set(G.St(a0), "Section.BottomPlane", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static double AcDbSection_getSectionPlaneOffset(global::AcDbSection* a0) => G.Get<double>(G.St(a0), "Section.SectionPlaneOffset");
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus AcDbSection_setSectionPlaneOffset(global::AcDbSection* a0, double a1) { G.Set(G.St(a0), "Section.SectionPlaneOffset", a1); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
    }

    unsafe partial class CellRange
    {
        internal static int arxGet_AcDbTableCellContentTypes_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<int>(G.St(a0), G.K("Cell.ContentTypes", a1, a2));
        internal static int arxRemoveData_AcDbTableLink_int_int(global::AcDbTable* a0, int a1, int a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int arxUpdateData_AcDbTableLink_int_int_AcDbTableUpdateDirection_AcDbTableUpdateOption(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.UpdateDirection a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.UpdateOption a4) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int arxResetValue_AcDbTablevoid_int_int(global::AcDbTable* a0, int a1, int a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int arxGet_AcDbTableCellStates_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<int>(G.St(a0), G.K("CellRange.State", a1, a2));
        internal static int arxPut_AcDbTableCellStates_int_int_AcDbTableCellStates(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellState a3) => G.Set(G.St(a0), G.K("CellRange.State", a1, a2), a3);
        internal static int arxGet_AcDbTableCellContentLayout_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<int>(G.St(a0), G.K("CellRange.ContentLayout", a1, a2));
        internal static int arxPut_AcDbTableCellContentLayout_int_int_AcDbTableCellContentLayout(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellContentLayout a3) => G.Set(G.St(a0), G.K("CellRange.ContentLayout", a1, a2), a3);
        internal static int arxPut_AcDbTableCellDataType_int_int_AcValueDataType_AcValueUnitType(global::AcDbTable* a0, int a1, int a2, global::AcValue.DataType a3, global::AcValue.UnitType a4) => G.Set(G.St(a0), G.K("CellRange.DataType", a1, a2, a3), a4);
        internal static byte arxIs_AcDbTableCell_Linked_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<byte>(G.St(a0), G.K("CellRange.IsLinked", a1, a2));
        internal static byte arxIs_AcDbTableCell_Content_Editable_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<byte>(G.St(a0), G.K("CellRange.IsContentEditable", a1, a2));
        internal static byte arxIs_AcDbTableCell_FormatEditable_int_int(global::AcDbTable* a0, int a1, int a2) => G.Get<byte>(G.St(a0), G.K("CellRange.IsFormatEditable", a1, a2));
        internal static int arxCanDelete_AcDbTablestartRow_numRows_bool(global::AcDbTable* a0, int a1, int a2, bool a3) => G.Get<int>(G.St(a0), G.K("CellRange.CanDeleteRows", a1, a2, a3));
        internal static int arxCanInsert_AcDbTablestartRow_before(global::AcDbTable* a0, int a1, bool a2) => G.Get<int>(G.St(a0), G.K("CellRange.CanInsertRow", a1, a2));
    }

    unsafe partial class SymbolTableRecord
    {
        internal static int arxIsModifiedForRecompute_AcDbDimStyleTableRecordbool(global::AcDbDimStyleTableRecord* a0) => G.Get<int>(G.St(a0), "DimStyleTableRecord.IsModifiedForRecompute");
    }

    unsafe partial class HyperLink
    {
        internal static bool HyperLink_Equals(global::AcDbHyperlink* a0, global::AcDbHyperlink* a1) => G.Same(a0, a1);
    }

    unsafe partial class DBObject
    {
        internal static void* arxNew_AcDbLinkedTableDataTableEnumerator__AcDbLinkedTableData_ptr_AcDb_TableIteratorOption(global::AcDbLinkedTableData* a0, ulong a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.TableIteratorOption a2) => (void*)G.Get<global::System.IntPtr>(G.St(a0), G.K("LinkedTableData.Enumerator", a1, a2));
        internal static void* arxNew_AcDbLinkedTableDataTableEnumerator_AcDbLinkedTableData_ptr(global::AcDbLinkedTableData* a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "LinkedTableData.Enumerator");
    }

    unsafe partial class MLeader
    {
        internal static void acdbMLeaderSetPlane(global::System.IntPtr a0, global::System.IntPtr a1) { G.Set(G.St(a0), "MLeader.Plane", G.Snap(a1)); }
        internal static double acdbMLeaderGetScale(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.Scale");
        internal static int acdbMLeaderSetScale(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.Scale", a1);
        internal static int acdbMLeaderGetLeaderCount(global::System.IntPtr a0) => G.Get<int>(G.St(a0), "MLeader.LeaderCount");
        internal static int acdbMLeaderRemoveLeader(global::System.IntPtr a0, int a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acdbMLeaderGetLeaderLineCount(global::System.IntPtr a0) => G.Get<int>(G.St(a0), "MLeader.LeaderLineCount");
        internal static int acdbMLeaderRemoveLeaderLine(global::System.IntPtr a0, int a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acdbMLeaderRemoveFirstVertex(global::System.IntPtr a0, int a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acdbMLeaderRemoveLastVertex(global::System.IntPtr a0, int a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::AcDbMLeaderStyle.LeaderType acdbMLeaderGetLeaderLineType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.LeaderType>(G.St(a0), "MLeader.LeaderLineType");
        internal static int acdbMLeaderSetLeaderLineType(global::System.IntPtr a0, global::AcDbMLeaderStyle.LeaderType a1) => G.Set(G.St(a0), "MLeader.LeaderLineType", a1);
        internal static int acdbMLeaderSetLeaderLineType(global::System.IntPtr a0, int a1, global::AcDbMLeaderStyle.LeaderType a2) => G.Set(G.St(a0), G.K("MLeader.LeaderLineType", a1), a2);
        internal static int acdbMLeaderSetLeaderLineColor(global::System.IntPtr a0, global::System.IntPtr a1) => G.Set(G.St(a0), "MLeader.LeaderLineColor", G.Snap(a1));
        internal static int acdbMLeaderSetLeaderLineColor(global::System.IntPtr a0, int a1, global::System.IntPtr a2) => G.Set(G.St(a0), G.K("MLeader.LeaderLineColor", a1), G.Snap(a2));
        internal static int acdbMLeaderGetLeaderLineColor(global::System.IntPtr a0, int a1, global::System.IntPtr a2) { G.Fill(a2, G.Get<object>(G.St(a0), G.K("MLeader.LeaderLineColor", a1))); return 0; }
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight acdbMLeaderGetLeaderLineWeight(global::System.IntPtr a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "MLeader.LeaderLineWeight");
        internal static int acdbMLeaderSetLeaderLineWeight(global::System.IntPtr a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "MLeader.LeaderLineWeight", a1);
        internal static int acdbMLeaderSetLeaderLineWeight(global::System.IntPtr a0, int a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a2) => G.Set(G.St(a0), G.K("MLeader.LeaderLineWeight", a1), a2);
        internal static double acdbMLeaderGetLandingGap(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.LandingGap");
        internal static int acdbMLeaderSetLandingGap(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.LandingGap", a1);
        internal static bool acdbMLeaderGetEnableLanding(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.EnableLanding");
        internal static int acdbMLeaderSetEnableLanding(global::System.IntPtr a0, bool a1) => G.Set(G.St(a0), "MLeader.EnableLanding", a1);
        internal static bool acdbMLeaderGetEnableDogleg(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.EnableDogleg");
        internal static int acdbMLeaderSetEnableDogleg(global::System.IntPtr a0, bool a1) => G.Set(G.St(a0), "MLeader.EnableDogleg", a1);
        internal static double acdbMLeaderGetDoglegLength(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.DoglegLength");
        internal static int acdbMLeaderSetDoglegLength(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.DoglegLength", a1);
        internal static int acdbMLeaderSetDoglegLength(global::System.IntPtr a0, int a1, double a2) => G.Set(G.St(a0), G.K("MLeader.DoglegLength", a1), a2);
        internal static double acdbMLeaderGetArrowSize(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.ArrowSize");
        internal static int acdbMLeaderSetArrowSize(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.ArrowSize", a1);
        internal static int acdbMLeaderSetArrowSize(global::System.IntPtr a0, int a1, double a2) => G.Set(G.St(a0), G.K("MLeader.ArrowSize", a1), a2);
        internal static global::AcDbMLeaderStyle.ContentType acdbMLeaderGetContentType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.ContentType>(G.St(a0), "MLeader.ContentType");
        internal static int acdbMLeaderSetContentType(global::System.IntPtr a0, global::AcDbMLeaderStyle.ContentType a1) => G.Set(G.St(a0), "MLeader.ContentType", a1);
        internal static global::AcDbMLeaderStyle.TextAttachmentType acdbMLeaderGetTextAttachmentType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.TextAttachmentType>(G.St(a0), "MLeader.TextAttachmentType");
        internal static global::AcDbMLeaderStyle.TextAttachmentType acdbMLeaderGetTextAttachmentType(global::System.IntPtr a0, global::AcDbMLeaderStyle.LeaderDirectionType a1) => G.Get<global::AcDbMLeaderStyle.TextAttachmentType>(G.St(a0), G.K("MLeader.TextAttachmentType", a1));
        internal static int acdbMLeaderSetTextAttachmentType(global::System.IntPtr a0, global::AcDbMLeaderStyle.TextAttachmentType a1) => G.Set(G.St(a0), "MLeader.TextAttachmentType", a1);
        internal static int acdbMLeaderSetTextAttachmentType(global::System.IntPtr a0, global::AcDbMLeaderStyle.TextAttachmentType a1, global::AcDbMLeaderStyle.LeaderDirectionType a2) => G.Set(G.St(a0), G.K("MLeader.TextAttachmentType", a1), a2);
        internal static global::AcDbMLeaderStyle.TextAngleType acdbMLeaderGetTextAngleType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.TextAngleType>(G.St(a0), "MLeader.TextAngleType");
        internal static int acdbMLeaderSetTextAngleType(global::System.IntPtr a0, global::AcDbMLeaderStyle.TextAngleType a1) => G.Set(G.St(a0), "MLeader.TextAngleType", a1);
        internal static global::AcDbMLeaderStyle.TextAlignmentType acdbMLeaderGetTextAlignmentType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.TextAlignmentType>(G.St(a0), "MLeader.TextAlignmentType");
        internal static int acdbMLeaderSetTextAlignmentType(global::System.IntPtr a0, global::AcDbMLeaderStyle.TextAlignmentType a1) => G.Set(G.St(a0), "MLeader.TextAlignmentType", a1);
        internal static int acdbMLeaderSetTextColor(global::System.IntPtr a0, global::System.IntPtr a1) => G.Set(G.St(a0), "MLeader.TextColor", G.Snap(a1));
        internal static double acdbMLeaderGetTextHeight(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.TextHeight");
        internal static int acdbMLeaderSetTextHeight(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.TextHeight", a1);
        internal static bool acdbMLeaderGetEnableFrameText(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.EnableFrameText");
        internal static int acdbMLeaderSetEnableFrameText(global::System.IntPtr a0, bool a1) => G.Set(G.St(a0), "MLeader.EnableFrameText", a1);
        internal static int acdbMLeaderSetBlockColor(global::System.IntPtr a0, global::System.IntPtr a1) => G.Set(G.St(a0), "MLeader.BlockColor", G.Snap(a1));
        internal static double acdbMLeaderGetBlockRotation(global::System.IntPtr a0) => G.Get<double>(G.St(a0), "MLeader.BlockRotation");
        internal static int acdbMLeaderSetBlockRotation(global::System.IntPtr a0, double a1) => G.Set(G.St(a0), "MLeader.BlockRotation", a1);
        internal static global::AcDbMLeaderStyle.BlockConnectionType acdbMLeaderGetBlockConnectionType(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.BlockConnectionType>(G.St(a0), "MLeader.BlockConnectionType");
        internal static int acdbMLeaderSetBlockConnectionType(global::System.IntPtr a0, global::AcDbMLeaderStyle.BlockConnectionType a1) => G.Set(G.St(a0), "MLeader.BlockConnectionType", a1);
        internal static bool acdbMLeaderGetEnableAnnotationScale(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.EnableAnnotationScale");
        internal static int acdbMLeaderSetEnableAnnotationScale(global::System.IntPtr a0, bool a1) => G.Set(G.St(a0), "MLeader.EnableAnnotationScale", a1);
        internal static int acdbMLeadergetOverridedMLeaderStyle(global::System.IntPtr a0, global::System.IntPtr a1) { G.Fill(a1, G.Get<object>(G.St(a0), "MLeader.OverridedMLeaderStyle")); return 0; }
        internal static int acdbMLeaderSetContextData(global::System.IntPtr a0, void* a1) => G.Set(G.St(a0), "MLeader.ContextDataManager", (global::System.IntPtr)a1);
        internal static void* acdbMLeaderGetContextData(global::System.IntPtr a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "MLeader.ContextDataManager");
        internal static void* acdbMLeaderGetMText(global::System.IntPtr a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "MLeader.MText");
        internal static int acdbMLeaderSetMText(global::System.IntPtr a0, global::System.IntPtr a1) => G.Set(G.St(a0), "MLeader.MText", G.Snap(a1));
        internal static bool acdbMLeaderContentIsValid(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.Content");
        internal static int acdbMLeaderRecomputeBreakPoints(global::System.IntPtr a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acdbMLeaderPostMLeaderToDb(global::System.IntPtr a0, global::System.IntPtr a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::AcDbMLeaderStyle.TextAttachmentDirection acdbMLeaderGetTextAttachmentDirection(global::System.IntPtr a0) => G.Get<global::AcDbMLeaderStyle.TextAttachmentDirection>(G.St(a0), "MLeader.TextAttachmentDirection");
        internal static int acdbMLeaderSetTextAttachmentDirection(global::System.IntPtr a0, global::AcDbMLeaderStyle.TextAttachmentDirection a1) => G.Set(G.St(a0), "MLeader.TextAttachmentDirection", a1);
        internal static bool acdbMLeaderGetExtendLeaderToText(global::System.IntPtr a0) => G.Get<bool>(G.St(a0), "MLeader.ExtendLeaderToText");
        internal static int acdbMLeaderSetExtendLeaderToText(global::System.IntPtr a0, bool a1) => G.Set(G.St(a0), "MLeader.ExtendLeaderToText", a1);
    }

    unsafe partial class MPolygonCrossing
    {
        internal static void delete(global::AcDbMPolygonCrossing* a0) { G.Free(a0); }
    }

    unsafe partial class MPolygonCrossingCollection
    {
        internal static void eraseAllCrossings(global::AcDbMPolygonCrossingArray* a0) { }
        internal static void delete(global::AcDbMPolygonCrossingArray* a0) { G.Free(a0); }
    }

    unsafe partial class Module1
    {
        internal static void Destroy(global::ToNonConstAcGeDoubleArray.Imp* a0) { G.Free(a0); }
        internal static void CppTypeSetDestroy(void* a0) { }
        internal static int* _errno() => G.Errno;
        internal static void _invalid_parameter_noinfo() { }
        internal static void memmove(void* a0, void* a1, ulong a2) { global::System.Buffer.MemoryCopy(a1, a0, (long)a2, (long)a2); }
        internal static void memcpy_s(ulong* a0, ulong a1, ulong* a2, ulong a3) { global::System.Buffer.MemoryCopy(a2, a0, (long)a1, (long)a3); }
        internal static void DeleteArray(void* a0) { }
        internal static void memcpy_s2(global::AcGeomConstraint.GeomConstraintType* a0, ulong a1, global::AcGeomConstraint.GeomConstraintType* a2, ulong a3) { global::System.Buffer.MemoryCopy(a2, a0, (long)a1, (long)a3); }
        internal static string NormalizeLoadFilename(string a0) => G.FindFile(a0);
        internal static void getDimstyle(global::AcDbDimensionStyleOverrule* a0, global::AcDbObjectId* a1, global::AcDbDimension* a2) { }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus setDimstyleData(global::AcDbDimensionStyleOverrule* a0, global::AcDbDimension* a1, global::AcDbObjectId a2) { G.Set(G.St(a0), G.K("Module1.DimstyleData", (global::System.IntPtr)a1), a2); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getDimstyleData(global::AcDbDimensionStyleOverrule* a0, global::AcDbDimension* a1, global::AcDbDimStyleTableRecord** a2) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus>(G.St(a0), G.K("Module1.DimstyleData", (global::System.IntPtr)a1, (global::System.IntPtr)a2));
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus setDimstyleOverrides(global::AcDbDimensionStyleOverrule* a0, global::AcDbDimension* a1, global::AcDbDimStyleTableRecord* a2) { G.Set(G.St(a0), G.K("Module1.DimstyleOverrides", (global::System.IntPtr)a1), (global::System.IntPtr)a2); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus setDimstyleOverrides(global::AcDbDimensionStyleOverrule* a0, global::AcDbDimension* a1, global::AcDbObjectId a2) { G.Set(G.St(a0), G.K("Module1.DimstyleOverrides", (global::System.IntPtr)a1), a2); return default(global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus); }
        internal static void explode(global::AcDbPropertiesOverrule* a0, global::AcDbEntity* a1) { }
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus copyPropertiesFrom(global::AcDbPropertiesOverrule* a0, global::AcDbObject* a1, global::_GUID* a2) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getOsnapPoints(global::AcDbOsnapOverrule* a0, global::AcDbEntity* a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.OsnapMode a2, long a3, global::AcGePoint3d* a4, global::AcGePoint3d* a5, global::AcGeMatrix3d* a6, global::Point3dArray* a7, global::IntArray* a8) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getOsnapPoints(global::AcDbOsnapOverrule* a0, global::AcDbEntity* a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.OsnapMode a2, long a3, global::AcGePoint3d* a4, global::AcGePoint3d* a5, global::AcGeMatrix3d* a6, global::Point3dArray* a7, global::IntArray* a8, global::AcGeMatrix3d* a9) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static bool IsContentEditable(global::AcDbOsnapOverrule* a0, global::AcDbEntity* a1) => false;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getTransformedCopy(global::AcDbTransformOverrule* a0, global::AcDbEntity* a1, global::AcGeMatrix3d* a2) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus dragTransformedCopy(global::AcDbTransformOverrule* a0, global::AcDbEntity* a1, global::AcGeMatrix3d* a2, global::AcDbEntity** a3) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus subGetTransformedCopy(global::AcDbTransformOverrule* a0, global::AcDbEntity* a1, global::VoidPtrArray* a2) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus>(G.St(a0), G.K("Module1.subGetTransformedCopy", (global::System.IntPtr)a1, (global::System.IntPtr)a2));
        internal static bool isImprintsUsed(global::AcDbTransformOverrule* a0, global::AcDbEntity* a1) => false;
        internal static bool isImprintClippingRequired(global::AcDbTransformOverrule* a0, global::AcDbEntity* a1) => false;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getGripPoints(global::AcDbGripOverrule* a0, global::AcDbEntity* a1, global::Point3dArray* a2, global::IntArray* a3, global::IntArray* a4) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus>(G.St(a0), G.K("Module1.GripPoints", (global::System.IntPtr)a1, (global::System.IntPtr)a2, (global::System.IntPtr)a3, (global::System.IntPtr)a4));
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getGripPoints(global::AcDbGripOverrule* a0, global::AcDbEntity* a1, global::GripDataPtrArray* a2, double a3, int a4, global::AcGeVector3d* a5, int a6) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus moveGripPointsAt(global::AcDbGripOverrule* a0, global::AcDbEntity* a1, global::IntArray* a2, global::AcGeVector3d* a3) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus moveGripPointsAt(global::AcDbGripOverrule* a0, global::AcDbEntity* a1, global::VoidPtrArray* a2, global::AcGeVector3d* a3, int a4) => (global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus getStretchPoints(global::AcDbGripOverrule* a0, global::AcDbEntity* a1, global::Point3dArray* a2) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.Acad.ErrorStatus>(G.St(a0), G.K("Module1.StretchPoints", (global::System.IntPtr)a1, (global::System.IntPtr)a2));
    }

    unsafe partial class OrdinateDimension
    {
        internal static int AcDbOrdinateDimension_isUsingYAxis(global::AcDbOrdinateDimension* a0) => G.Get<int>(G.St(a0), "OrdinateDimension.UsingYAxis");
        internal static int AcDbOrdinateDimension_isUsingXAxis(global::AcDbOrdinateDimension* a0) => G.Get<int>(G.St(a0), "OrdinateDimension.UsingXAxis");
        internal static int AcDbOrdinateDimension_setUsingXAxis(global::AcDbOrdinateDimension* a0, bool a1) => G.Set(G.St(a0), "OrdinateDimension.UsingXAxis", a1);
    }

    unsafe partial class Polyline2d
    {
        internal static int AcDb2dPolyline_convertToPolyType(global::AcDb2dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly2dType a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb2dPolyline_setClosed(global::AcDb2dPolyline* a0, bool a1) => G.Set(G.St(a0), "Polyline2d.Closed", a1);
        internal static int AcDb2dPolyline_getPolyType(global::AcDb2dPolyline* a0) => G.Get<int>(G.St(a0), "Polyline2d.PolyType");
        internal static int AcDb2dPolyline_setPolyType(global::AcDb2dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly2dType a1) => G.Set(G.St(a0), "Polyline2d.PolyType", a1);
        internal static int AcDb2dPolyline_setConstantWidth(global::AcDb2dPolyline* a0, double a1) => G.Set(G.St(a0), "Polyline2d.ConstantWidth", a1);
        internal static double AcDb2dPolyline_getDefaultStartWidth(global::AcDb2dPolyline* a0) => G.Get<double>(G.St(a0), "Polyline2d.DefaultStartWidth");
        internal static int AcDb2dPolyline_setDefaultStartWidth(global::AcDb2dPolyline* a0, double a1) => G.Set(G.St(a0), "Polyline2d.DefaultStartWidth", a1);
        internal static double AcDb2dPolyline_getDefaultEndWidth(global::AcDb2dPolyline* a0) => G.Get<double>(G.St(a0), "Polyline2d.DefaultEndWidth");
        internal static int AcDb2dPolyline_setDefaultEndWidth(global::AcDb2dPolyline* a0, double a1) => G.Set(G.St(a0), "Polyline2d.DefaultEndWidth", a1);
        internal static double AcDb2dPolyline_getThickness(global::AcDb2dPolyline* a0) => G.Get<double>(G.St(a0), "Polyline2d.Thickness");
        internal static int AcDb2dPolyline_setThickness(global::AcDb2dPolyline* a0, double a1) => G.Set(G.St(a0), "Polyline2d.Thickness", a1);
        internal static double AcDb2dPolyline_getElevation(global::AcDb2dPolyline* a0) => G.Get<double>(G.St(a0), "Polyline2d.Elevation");
        internal static int AcDb2dPolyline_setElevation(global::AcDb2dPolyline* a0, double a1) => G.Set(G.St(a0), "Polyline2d.Elevation", a1);
        internal static int AcDb2dPolyline_getLinetypeGeneration(global::AcDb2dPolyline* a0) => G.Get<int>(G.St(a0), "Polyline2d.LinetypeGenerationOn");
        internal static int AcDb2dPolyline_setLinetypeGeneration(global::AcDb2dPolyline* a0, bool a1) => G.Set(G.St(a0), "Polyline2d.LinetypeGenerationOn", a1);
        internal static int AcDb2dPolyline_straighten(global::AcDb2dPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb2dPolyline_splineFit(global::AcDb2dPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb2dPolyline_splineFit(global::AcDb2dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly2dType a1, short a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb2dPolyline_curveFit(global::AcDb2dPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb2dPolyline_nonDBAppendVertex(global::AcDb2dPolyline* a0, global::AcDb2dVertex* a1) { G.List(G.St(a0), "Object.Items").Add((global::System.IntPtr)a1); return 0; }
        internal static int AcDb2dPolyline_insertVertexAt(global::AcDb2dPolyline* a0, global::AcDb2dVertex* a1, global::AcDb2dVertex* a2) { G.InsertAfter(G.List(G.St(a0), "Object.Items"), (global::System.IntPtr)a1, (global::System.IntPtr)a2); return 0; }
        internal static void* AcDb2dPolyline_getVertexIterator(global::AcDb2dPolyline* a0) => (void*)G.NewIterator(a0, "Object.Items");
    }

    unsafe partial class Polyline3d
    {
        internal static int AcDb3dPolyline_convertToPolyType(global::AcDb3dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly3dType a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb3dPolyline_straighten(global::AcDb3dPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb3dPolyline_splineFit(global::AcDb3dPolyline* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb3dPolyline_splineFit(global::AcDb3dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly3dType a1, short a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int AcDb3dPolyline_insertVertexAt(global::AcDb3dPolyline* a0, global::AcDb3dPolylineVertex* a1, global::AcDb3dPolylineVertex* a2) { G.InsertAfter(G.List(G.St(a0), "Object.Items"), (global::System.IntPtr)a1, (global::System.IntPtr)a2); return 0; }
        internal static int AcDb3dPolyline_setClosed(global::AcDb3dPolyline* a0, bool a1) => G.Set(G.St(a0), "Polyline3d.Closed", a1);
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly3dType AcDb3dPolyline_getPolyType(global::AcDb3dPolyline* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly3dType>(G.St(a0), "Polyline3d.PolyType");
        internal static int AcDb3dPolyline_setPolyType(global::AcDb3dPolyline* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Poly3dType a1) => G.Set(G.St(a0), "Polyline3d.PolyType", a1);
        internal static void* AcDb3dPolyline_getVertexIterator(global::AcDb3dPolyline* a0) => (void*)G.NewIterator(a0, "Object.Items");
    }

    unsafe partial class PolylineVertex3d
    {
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.Vertex3dType AcDb3dPolylineVertex_getVertexType(global::AcDb3dPolylineVertex* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.Vertex3dType>(G.St(a0), "PolylineVertex3d.VertexType");
    }

    unsafe partial class RadialDimension
    {
        internal static double AcDbRadialDimension_getLeaderLength(global::AcDbRadialDimension* a0) => G.Get<double>(G.St(a0), "RadialDimension.LeaderLength");
        internal static int AcDbRadialDimension_setLeaderLength(global::AcDbRadialDimension* a0, double a1) => G.Set(G.St(a0), "RadialDimension.LeaderLength", a1);
    }

    unsafe partial class RotatedDimension
    {
        internal static double AcDbRotatedDimension_getOblique(global::AcDbRotatedDimension* a0) => G.Get<double>(G.St(a0), "RotatedDimension.Oblique");
        internal static int AcDbRotatedDimension_setOblique(global::AcDbRotatedDimension* a0, double a1) => G.Set(G.St(a0), "RotatedDimension.Oblique", a1);
        internal static double AcDbRotatedDimension_getRotation(global::AcDbRotatedDimension* a0) => G.Get<double>(G.St(a0), "RotatedDimension.Rotation");
        internal static int AcDbRotatedDimension_setRotation(global::AcDbRotatedDimension* a0, double a1) => G.Set(G.St(a0), "RotatedDimension.Rotation", a1);
    }

    unsafe partial class SectionManager
    {
        internal static int NativeGetNumSections(global::AcDbSectionManager* a0) => G.Get<int>(G.St(a0), "SectionManager.NumSections");
    }

    unsafe partial class SectionManagerIterator
    {
        internal static void NativeStart(global::AcDbSectionManagerIterator* a0) { G.Start(a0); }
        internal static void NativeStep(global::AcDbSectionManagerIterator* a0) { G.Step(a0); }
        internal static bool NativeDone(global::AcDbSectionManagerIterator* a0) => G.Done(a0);
    }

    unsafe partial class SectionSettings
    {
        internal static int NativeReset(global::AcDbSectionSettings* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int NativeReset(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::AcDbSectionSettings.SectionType NativeGetCurrentSectionType(global::AcDbSectionSettings* a0) => G.Get<global::AcDbSectionSettings.SectionType>(G.St(a0), "SectionSettings.CurrentSectionType");
        internal static int NativeSetCurrentSectionType(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1) => G.Set(G.St(a0), "SectionSettings.CurrentSectionType", a1);
        internal static global::AcDbSectionSettings.Generation NativeGetGenerationOptions(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1) => G.Get<global::AcDbSectionSettings.Generation>(G.St(a0), G.K("SectionSettings.GenerationOptions", a1));
        internal static int NativeSetGenerationOptions(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Generation a2) => G.Set(G.St(a0), G.K("SectionSettings.GenerationOptions", a1), a2);
        internal static int NativeGetSourceObjects(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbObjectIdArray* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int NativeSetSourceObjects(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbObjectIdArray* a2) => G.Set(G.St(a0), G.K("SectionSettings.SourceObjects", a1), (global::System.IntPtr)a2);
        internal static char* NativeGetDestinationFile(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1) => G.Str(G.St(a0), G.K("SectionSettings.DestinationFile", a1));
        internal static bool NativeGetVisibility(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<bool>(G.St(a0), G.K("SectionSettings.Visibility", a1, a2));
        internal static int NativeSetVisibility(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, bool a3) => G.Set(G.St(a0), G.K("SectionSettings.Visibility", a1, a2), a3);
        internal static int NativeSetColor(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, global::AcCmColor* a3) => G.Set(G.St(a0), G.K("SectionSettings.Color", a1, a2), G.Snap(a3));
        internal static char* NativeGetLayer(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Str(G.St(a0), G.K("SectionSettings.Layer", a1, a2));
        internal static char* NativeGetLinetype(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Str(G.St(a0), G.K("SectionSettings.Linetype", a1, a2));
        internal static double NativeGetLinetypeScale(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<double>(G.St(a0), G.K("SectionSettings.LinetypeScale", a1, a2));
        internal static int NativeSetLinetypeScale(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, double a3) => G.Set(G.St(a0), G.K("SectionSettings.LinetypeScale", a1, a2), a3);
        internal static char* NativeGetPlotStyleName(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Str(G.St(a0), G.K("SectionSettings.PlotStyleName", a1, a2));
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight NativeGetLineWeight(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), G.K("SectionSettings.LineWeight", a1, a2));
        internal static int NativeSetLineWeight(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a3) => G.Set(G.St(a0), G.K("SectionSettings.LineWeight", a1, a2), a3);
        internal static int NativeGetFaceTransparency(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<int>(G.St(a0), G.K("SectionSettings.FaceTransparency", a1, a2));
        internal static int NativeSetFaceTransparency(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, int a3) => G.Set(G.St(a0), G.K("SectionSettings.FaceTransparency", a1, a2), a3);
        internal static int NativeGetEdgeTransparency(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<int>(G.St(a0), G.K("SectionSettings.EdgeTransparency", a1, a2));
        internal static int NativeSetEdgeTransparency(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, int a3) => G.Set(G.St(a0), G.K("SectionSettings.EdgeTransparency", a1, a2), a3);
        internal static bool NativeGetHatchVisibility(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<bool>(G.St(a0), G.K("SectionSettings.HatchVisibility", a1, a2));
        internal static int NativeSetHatchVisibility(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, bool a3) => G.Set(G.St(a0), G.K("SectionSettings.HatchVisibility", a1, a2), a3);
        internal static double NativeGetHatchAngle(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<double>(G.St(a0), G.K("SectionSettings.HatchAngle", a1, a2));
        internal static int NativeSetHatchAngle(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, double a3) => G.Set(G.St(a0), G.K("SectionSettings.HatchAngle", a1, a2), a3);
        internal static double NativeGetHatchSpacing(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<double>(G.St(a0), G.K("SectionSettings.HatchSpacing", a1, a2));
        internal static int NativeSetHatchSpacing(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, double a3) => G.Set(G.St(a0), G.K("SectionSettings.HatchSpacing", a1, a2), a3);
        internal static double NativeGetHatchScale(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<double>(G.St(a0), G.K("SectionSettings.HatchScale", a1, a2));
        internal static int NativeSetHatchScale(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, double a3) => G.Set(G.St(a0), G.K("SectionSettings.HatchScale", a1, a2), a3);
        internal static bool NativeGetHiddenLine(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<bool>(G.St(a0), G.K("SectionSettings.HiddenLine", a1, a2));
        internal static int NativeSetHiddenLine(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, bool a3) => G.Set(G.St(a0), G.K("SectionSettings.HiddenLine", a1, a2), a3);
        internal static bool NativeGetDivisionLines(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2) => G.Get<bool>(G.St(a0), G.K("SectionSettings.DivisionLines", a1, a2));
        internal static int NativeSetDivisionLines(global::AcDbSectionSettings* a0, global::AcDbSectionSettings.SectionType a1, global::AcDbSectionSettings.Geometry a2, bool a3) => G.Set(G.St(a0), G.K("SectionSettings.DivisionLines", a1, a2), a3);
    }

    unsafe partial class Surface
    {
        internal static global::AcDbSurface.WireframeType AcDbSurface_getWireframeType(global::AcDbSurface* a0) => G.Get<global::AcDbSurface.WireframeType>(G.St(a0), "Surface.WireframeType");
        internal static int AcDbSurface_setWireframeType(global::AcDbSurface* a0, global::AcDbSurface.WireframeType a1) => G.Set(G.St(a0), "Surface.WireframeType", a1);
    }

    unsafe partial class UnderlayDefinition
    {
        internal static char* NativeGetSourceFileName(global::AcDbUnderlayDefinition* a0) => G.Str(G.St(a0), "UnderlayDefinition.SourceFileName");
        internal static char* NativeGetItemName(global::AcDbUnderlayDefinition* a0) => G.Str(G.St(a0), "UnderlayDefinition.ItemName");
        internal static global::AcDbUnderlayItem* NativeGetUnderlayItem(global::AcDbUnderlayDefinition* a0) => (global::AcDbUnderlayItem*)G.Get<global::System.IntPtr>(G.St(a0), "UnderlayDefinition.UnderlayItem");
        internal static bool isDgnItem(global::AcDbUnderlayItem* a0) => G.Get<bool>(G.St(a0), "UnderlayDefinition.UnderlayItem");
        internal static bool NativeGetLoaded(global::AcDbUnderlayDefinition* a0) => G.Get<bool>(G.St(a0), "UnderlayDefinition.Loaded");
        internal static void NativeUnload(global::AcDbUnderlayDefinition* a0) { }
    }

    unsafe partial class UnderlayLayer
    {
        internal static void NativeDestruct(global::AcUnderlayLayer* a0) { }
        internal static void NativeDelete(void* a0, ulong a1) { G.Free(a0); }
        internal static global::AcUnderlayLayer.State NativeGetState(global::AcUnderlayLayer* a0) => G.Get<global::AcUnderlayLayer.State>(G.St(a0), "UnderlayLayer.State");
        internal static void NativeSetState(global::AcUnderlayLayer* a0, global::AcUnderlayLayer.State a1) { G.Set(G.St(a0), "UnderlayLayer.State", a1); }
    }

    unsafe partial class UnderlayLayerCollection
    {
        internal static int NativeSetItem(global::AcDbUnderlayReference* a0, int a1, global::AcUnderlayLayer* a2) => G.Set(G.St(a0), G.K("UnderlayLayerCollection.this[]", a1), (global::System.IntPtr)a2);
        internal static uint NativeGetCount(global::AcDbUnderlayReference* a0) => G.Get<uint>(G.St(a0), "UnderlayLayerCollection.Count");
    }

    unsafe partial class UnderlayReference
    {
        internal static double NativeGetRotation(global::AcDbUnderlayReference* a0) => G.Get<double>(G.St(a0), "UnderlayReference.Rotation");
        internal static int NativeSetRotation(global::AcDbUnderlayReference* a0, double a1) => G.Set(G.St(a0), "UnderlayReference.Rotation", a1);
        internal static global::AcGePoint2dArray* NativeGetClipBoundary(global::AcDbUnderlayReference* a0) => (global::AcGePoint2dArray*)G.Get<global::System.IntPtr>(G.St(a0), "UnderlayReference.ClipBoundary");
        internal static bool NativeGetIsClipped(global::AcDbUnderlayReference* a0) => G.Get<bool>(G.St(a0), "UnderlayReference.IsClipped");
        internal static void NativeSetIsClipped(global::AcDbUnderlayReference* a0, bool a1) { G.Set(G.St(a0), "UnderlayReference.IsClipped", a1); }
        internal static bool NativeGetIsOn(global::AcDbUnderlayReference* a0) => G.Get<bool>(G.St(a0), "UnderlayReference.IsOn");
        internal static void NativeSetIsOn(global::AcDbUnderlayReference* a0, bool a1) { G.Set(G.St(a0), "UnderlayReference.IsOn", a1); }
        internal static byte NativeGetContrast(global::AcDbUnderlayReference* a0) => G.Get<byte>(G.St(a0), "UnderlayReference.Contrast");
        internal static void NativeSetContrast(global::AcDbUnderlayReference* a0, byte a1) { G.Set(G.St(a0), "UnderlayReference.Contrast", a1); }
        internal static byte NativeGetFade(global::AcDbUnderlayReference* a0) => G.Get<byte>(G.St(a0), "UnderlayReference.Fade");
        internal static void NativeSetFade(global::AcDbUnderlayReference* a0, byte a1) { G.Set(G.St(a0), "UnderlayReference.Fade", a1); }
        internal static bool NativeGetMonochrome(global::AcDbUnderlayReference* a0) => G.Get<bool>(G.St(a0), "UnderlayReference.Monochrome");
        internal static int NativeSetMonochrome(global::AcDbUnderlayReference* a0, bool a1) => G.Set(G.St(a0), "UnderlayReference.Monochrome", a1);
        internal static int NativeGetContrastLowerLimit() => G.Get<int>(G.Globals, "UnderlayReference.ContrastLowerLimit");
        internal static int NativeGetContrastUpperLimit() => G.Get<int>(G.Globals, "UnderlayReference.ContrastUpperLimit");
        internal static int NativeGetDefaultContrast() => G.Get<int>(G.Globals, "UnderlayReference.DefaultContrast");
        internal static int NativeGetFadeLowerLimit() => G.Get<int>(G.Globals, "UnderlayReference.FadeLowerLimit");
        internal static int NativeGetFadeUpperLimit() => G.Get<int>(G.Globals, "UnderlayReference.FadeUpperLimit");
        internal static int NativeGetDefaultFade() => G.Get<int>(G.Globals, "UnderlayReference.DefaultFade");
        internal static bool NativeGetAdjustColorForBackground(global::AcDbUnderlayReference* a0) => G.Get<bool>(G.St(a0), "UnderlayReference.AdjustColorForBackground");
        internal static int NativeSetAdjustColorForBackground(global::AcDbUnderlayReference* a0, bool a1) => G.Set(G.St(a0), "UnderlayReference.AdjustColorForBackground", a1);
        internal static int NativeSetHeight(global::AcDbUnderlayReference* a0, double a1) => G.Set(G.St(a0), "UnderlayReference.Height", a1);
        internal static int NativeSetWidth(global::AcDbUnderlayReference* a0, double a1) => G.Set(G.St(a0), "UnderlayReference.Width", a1);
        internal static bool NativeGetIsClipInverted(global::AcDbUnderlayReference* a0) => G.Get<bool>(G.St(a0), "UnderlayReference.IsClipInverted");
        internal static int NativeSetIsClipInverted(global::AcDbUnderlayReference* a0, bool a1) => G.Set(G.St(a0), "UnderlayReference.IsClipInverted", a1);
    }

    unsafe partial class Vertex2d
    {
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.Vertex2dType AcDb2dVertex_getVertexType(global::AcDb2dVertex* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.Vertex2dType>(G.St(a0), "Vertex2d.VertexType");
        internal static double AcDb2dVertex_getTangent(global::AcDb2dVertex* a0) => G.Get<double>(G.St(a0), "Vertex2d.Tangent");
        internal static int AcDb2dVertex_setTangent(global::AcDb2dVertex* a0, double a1) => G.Set(G.St(a0), "Vertex2d.Tangent", a1);
        internal static int AcDb2dVertex_isTangentUsed(global::AcDb2dVertex* a0) => G.Get<int>(G.St(a0), "Vertex2d.TangentUsed");
        internal static int AcDb2dVertex_setTangentUsed(global::AcDb2dVertex* a0, bool a1) => G.Set(G.St(a0), "Vertex2d.TangentUsed", a1);
        internal static double AcDb2dVertex_getBulge(global::AcDb2dVertex* a0) => G.Get<double>(G.St(a0), "Vertex2d.Bulge");
        internal static int AcDb2dVertex_setBulge(global::AcDb2dVertex* a0, double a1) => G.Set(G.St(a0), "Vertex2d.Bulge", a1);
        internal static double AcDb2dVertex_getStartWidth(global::AcDb2dVertex* a0) => G.Get<double>(G.St(a0), "Vertex2d.StartWidth");
        internal static int AcDb2dVertex_setStartWidth(global::AcDb2dVertex* a0, double a1) => G.Set(G.St(a0), "Vertex2d.StartWidth", a1);
        internal static double AcDb2dVertex_getEndWidth(global::AcDb2dVertex* a0) => G.Get<double>(G.St(a0), "Vertex2d.EndWidth");
        internal static int AcDb2dVertex_setEndWidth(global::AcDb2dVertex* a0, double a1) => G.Set(G.St(a0), "Vertex2d.EndWidth", a1);
    }

    unsafe partial class Column
    {
        internal static char* GetColumnNamePtr(global::AcDbTable* a0, int a1) => G.Str(G.St(a0), G.K("Column.Name", a1));
    }

    unsafe partial class TextEditorColumn
    {
        internal static double GetHeightInternal(global::AcDbTextEditorColumn* a0) => G.Get<double>(G.St(a0), "TextEditorColumn.Height");
        internal static int SetHeightInternal(global::AcDbTextEditorColumn* a0, double a1) => G.Set(G.St(a0), "TextEditorColumn.Height", a1);
        internal static void DeleteTEColumnInternal(global::AcDbTextEditorColumn* a0) { G.Free(a0); }
    }

    unsafe partial class TextEditorColumns
    {
        internal static int GetMaxCountInternal() => G.Get<int>(G.Globals, "TextEditorColumns.this[]");
        internal static int GetCountInternal(global::AcDbTextEditorColumns* a0) => G.Get<int>(G.St(a0), "TextEditorColumns.Count");
        internal static int SetCountInternal(global::AcDbTextEditorColumns* a0, int a1) => G.Set(G.St(a0), "TextEditorColumns.Count", a1);
        internal static global::System.IntPtr GetColumnInternal(global::AcDbTextEditorColumns* a0, int a1) => G.Get<global::System.IntPtr>(G.St(a0), G.K("TextEditorColumns.this[]", a1));
        internal static int GetTypeInternal(global::AcDbTextEditorColumns* a0) => G.Get<int>(G.St(a0), "TextEditorColumns.Type");
        internal static int SetTypeInternal(global::AcDbTextEditorColumns* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText.ColumnType a1) => G.Set(G.St(a0), "TextEditorColumns.Type", a1);
        internal static bool GetAutoHeightInternal(global::AcDbTextEditorColumns* a0) => G.Get<bool>(G.St(a0), "TextEditorColumns.AutoHeight");
        internal static int SetAutoHeightInternal(global::AcDbTextEditorColumns* a0, bool a1) => G.Set(G.St(a0), "TextEditorColumns.AutoHeight", a1);
        internal static double GetWidthInternal(global::AcDbTextEditorColumns* a0) => G.Get<double>(G.St(a0), "TextEditorColumns.Width");
        internal static int SetWidthInternal(global::AcDbTextEditorColumns* a0, double a1) => G.Set(G.St(a0), "TextEditorColumns.Width", a1);
        internal static double GetGutterInternal(global::AcDbTextEditorColumns* a0) => G.Get<double>(G.St(a0), "TextEditorColumns.Gutter");
        internal static int SetGutterInternal(global::AcDbTextEditorColumns* a0, double a1) => G.Set(G.St(a0), "TextEditorColumns.Gutter", a1);
        internal static double GetTotalWidthInternal(global::AcDbTextEditorColumns* a0) => G.Get<double>(G.St(a0), "TextEditorColumns.TotalWidth");
        internal static int SetTotalWidthInternal(global::AcDbTextEditorColumns* a0, double a1) => G.Set(G.St(a0), "TextEditorColumns.TotalWidth", a1);
        internal static bool GetIsFlowReversedInternal(global::AcDbTextEditorColumns* a0) => G.Get<bool>(G.St(a0), "TextEditorColumns.IsFlowReversed");
        internal static int SetIsFlowReversedInternal(global::AcDbTextEditorColumns* a0, bool a1) => G.Set(G.St(a0), "TextEditorColumns.IsFlowReversed", a1);
    }

    unsafe partial class TextEditorParagraph
    {
        internal static int GetAlignmentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<int>(G.St(a0), "TextEditorParagraph.Alignment");
        internal static int SetAlignmentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.AlignmentType a1) => G.Set(G.St(a0), "TextEditorParagraph.Alignment", a1);
        internal static double GetFirstIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.FirstIndent");
        internal static int SetFirstIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.FirstIndent", a1);
        internal static double GetLeftIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.LeftIndent");
        internal static int SetLeftIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.LeftIndent", a1);
        internal static double GetRightIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.RightIndent");
        internal static int SetRightIndentInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.RightIndent", a1);
        internal static int GetLineSpaceStyleInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<int>(G.St(a0), "TextEditorParagraph.LineSpaceStyle");
        internal static int SetLineSpaceStyleInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.LineSpacingStyle a1) => G.Set(G.St(a0), "TextEditorParagraph.LineSpaceStyle", a1);
        internal static double GetLineSpaceFactorInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.LineSpaceFactor");
        internal static int SetLineSpaceFactorInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.LineSpaceFactor", a1);
        internal static double GetSpaceBeforeInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.SpaceBefore");
        internal static int SetSpaceBeforeInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.SpaceBefore", a1);
        internal static double GetSpaceAfterInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.SpaceAfter");
        internal static int SetSpaceAfterInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, double a1) => G.Set(G.St(a0), "TextEditorParagraph.SpaceAfter", a1);
        internal static int GetParaNumberingTypeInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<int>(G.St(a0), "TextEditorParagraph.ParaNumberingType");
        internal static int SetParaNumberingTypeInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph.NumberingType a1) => G.Set(G.St(a0), "TextEditorParagraph.ParaNumberingType", a1);
        internal static int RestartNumberingInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int ContinueNumberingInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int GetTabsCountInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<int>(G.St(a0), "TextEditorParagraph.TabsCount");
        internal static double GetMinLineSpacingFactorInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.MinLineSpacingFactor");
        internal static double GetMaxLineSpacingFactorInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.MaxLineSpacingFactor");
        internal static double GetMinSpacingValueInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.MinSpacingValue");
        internal static double GetMaxSpacingValueInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) => G.Get<double>(G.St(a0), "TextEditorParagraph.MaxSpacingValue");
        internal static void DeleteTEParagraphInternal(global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* a0) { G.Free(a0); }
    }
}

static unsafe partial class Acdbmgd
{
    internal static int AcDbTable_setGridColor(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, global::AcCmColor* a4) => G.Set(G.St(a0), G.K("CellBorder.Color", a1, a2, a3), G.Snap(a4));
    internal static double? AcDbTable_getGridDoubleLineSpacing(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3) => G.Get<double?>(G.St(a0), G.K("CellBorder.DoubleLineSpacing", a1, a2, a3));
    internal static int AcDbTable_setGridDoubleLineSpacing(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, double a4) => G.Set(G.St(a0), G.K("CellBorder.DoubleLineSpacing", a1, a2, a3), a4);
    internal static int AcDbTable_getGridLinestyle(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3) => G.Get<int>(G.St(a0), G.K("CellBorder.LineStyle", a1, a2, a3));
    internal static int AcDbTable_setGridLinestyle(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineStyle a4) => G.Set(G.St(a0), G.K("CellBorder.LineStyle", a1, a2, a3), a4);
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility AcDbTable_getGridVisibility(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility>(G.St(a0), G.K("CellBorder.IsVisible", a1, a2, a3));
    internal static int AcDbTable_setGridVisibility(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility a4) => G.Set(G.St(a0), G.K("CellBorder.IsVisible", a1, a2, a3), a4);
    internal static int AcDbTable_getGridLineWeight(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3) => G.Get<int>(G.St(a0), G.K("CellBorder.LineWeight", a1, a2, a3));
    internal static int AcDbTable_setGridLineWeight(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a4) => G.Set(G.St(a0), G.K("CellBorder.LineWeight", a1, a2, a3), a4);
    internal static double? AcDbTable_getMargin(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellMargin a3) => G.Get<double?>(G.St(a0), G.K("CellBorder.Margin", a1, a2, a3));
    internal static int AcDbTable_setMargin(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellMargin a3, double a4) => G.Set(G.St(a0), G.K("CellBorder.Margin", a1, a2, a3), a4);
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellProperty AcDbTable_getPropertyUnderrides(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellProperty>(G.St(a0), G.K("CellBorder.Overrides", a1, a2, a3));
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellProperty AcDbTable_getPropertyUnderrides(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellProperty>(G.St(a0), G.K("CellBorder.Overrides", a1, a2, a3));
    internal static int AcDbTable_setPropertyUnderrides(global::AcDbTable* a0, int a1, int a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridLineType a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GridProperty a4) => G.Set(G.St(a0), G.K("CellBorder.Overrides", a1, a2, a3), a4);
    internal static int AcDbTable_setPropertyUnderrides(global::AcDbTable* a0, int a1, int a2, int a3, global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellProperty a4) => G.Set(G.St(a0), G.K("CellBorder.Overrides", a1, a2, a3), a4);
    internal static int AcDbTable_setContentColor(global::AcDbTable* a0, int a1, int a2, int a3, global::AcCmColor* a4) => G.Set(G.St(a0), G.K("CellContent.ContentColor", a1, a2, a3), G.Snap(a4));
    internal static int AcDbTable_setContentDataType(global::AcDbTable* a0, int a1, int a2, int a3, global::AcValue.DataType a4, global::AcValue.UnitType a5) { G.Set(G.St(a0), G.K("CellRange.DataType", a1, a2, a3) + "#0", a4); G.Set(G.St(a0), G.K("CellRange.DataType", a1, a2, a3) + "#1", a5); return 0; }
    internal static int AcDbTable_deleteContent(global::AcDbTable* a0, int a1, int a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int AcDbTable_deleteContent(global::AcDbTable* a0, int a1, int a2, int a3) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellContentType AcDbTable_getContentType(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.CellContentType>(G.St(a0), G.K("Cell.ContentTypes", a1, a2, a3));
    internal static bool AcDbTable_hasFormula(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<bool>(G.St(a0), G.K("CellContent.HasFormula", a1, a2, a3));
    internal static bool AcDbTable_getAlternativeDisplayFitCellFlag(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<bool>(G.St(a0), G.K("CellContent.IsAutoScale", a1, a2, a3));
    internal static int AcDbTable_setAlternativeDisplayFitCellFlag(global::AcDbTable* a0, int a1, int a2, int a3, bool a4) => G.Set(G.St(a0), G.K("CellContent.IsAutoScale", a1, a2, a3), a4);
    internal static double AcDbTable_getContentRotation(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<double>(G.St(a0), G.K("CellContent.Rotation", a1, a2, a3));
    internal static int AcDbTable_setContentRotation(global::AcDbTable* a0, int a1, int a2, int a3, double a4) => G.Set(G.St(a0), G.K("CellContent.Rotation", a1, a2, a3), a4);
    internal static double AcDbTable_getAlternativeDisplayScale(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<double>(G.St(a0), G.K("CellContent.Scale", a1, a2, a3));
    internal static int AcDbTable_setAlternativeDisplayScale(global::AcDbTable* a0, int a1, int a2, int a3, double a4) => G.Set(G.St(a0), G.K("CellContent.Scale", a1, a2, a3), a4);
    internal static double AcDbTable_getTextHeight(global::AcDbTable* a0, int a1, int a2, int a3) => G.Get<double>(G.St(a0), G.K("CellContent.TextHeight", a1, a2, a3));
    internal static int AcDbTable_setTextHeight(global::AcDbTable* a0, int a1, int a2, int a3, double a4) => G.Set(G.St(a0), G.K("CellContent.TextHeight", a1, a2, a3), a4);
    internal static int AcDbTable_swapContents(global::AcDbTable* a0, int a1, int a2, int a3, int a4) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static void AcDbTable_insertContent(global::AcDbTable* a0, int a1, int a2, int a3) { }
    internal static int AcDbTable_getNumContents(global::AcDbTable* a0, int a1, int a2) => G.Get<int>(G.St(a0), G.K("CellContentsCollection.Count", a1, a2));
}
