// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of the namespace-level DatabaseServices Module1 (unqualified Module1.x in DatabaseServices).
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

namespace Autodesk.AutoCAD.DatabaseServices
{

    internal unsafe partial class Module1
    {
        internal static char* aiwx(void* a0) => G.Str(G.St(a0), "Value");
        internal static void* aanq(global::AcDbAssocActionParam* a0) => (void*)G.Box(G.St(a0), "AssocActionParam.Name");
        internal static short aaoh(global::AcDbAssocBlendSurfaceActionBody* a0, char* a1, char* a2) => G.Get<short>(G.St(a0), "AssocBlendSurfaceActionBody.StartEdgeContinuity");
        internal static char* dummyString() => G.Empty;
        internal static short aaof(global::AcDbAssocBlendSurfaceActionBody* a0, char* a1, char* a2) => G.Get<short>(G.St(a0), "AssocBlendSurfaceActionBody.EndEdgeContinuity");
        internal static double aaod(global::AcDbAssocBlendSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocBlendSurfaceActionBody.StartEdgeBulge");
        internal static double aaob(global::AcDbAssocBlendSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocBlendSurfaceActionBody.EndEdgeBulge");
        internal static int aanw(global::AcDbAssocBlendSurfaceActionBody* a0, global::AcDbBlendOptions* a1) => G.Set(G.St(a0), "AssocBlendSurfaceActionBody.BlendOption", (global::System.IntPtr)a1);
        internal static int aamz(global::AcDbAssocCompoundActionParam* a0) => G.Get<int>(G.St(a0), "AssocCompoundActionParam.ParamCount");
        internal static double aass(global::AcDbAssocExtendSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocExtendSurfaceActionBody.Distance");
        internal static double aata(global::AcDbAssocExtrudedSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocExtrudedSurfaceActionBody.TaperAngle");
        internal static double aasy(global::AcDbAssocExtrudedSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocExtrudedSurfaceActionBody.Height");
        internal static void vbd(global::aoz* a0) { }
        internal static void delete(void* a0, ulong a1) { G.Free(a0); }
        internal static double aavx(global::AcDbAssocOffsetSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocOffsetSurfaceActionBody.Distance");
        internal static int aawi(global::AcDbAssocPatchSurfaceActionBody* a0, char* a1, char* a2) => G.Get<int>(G.St(a0), "AssocPatchSurfaceActionBody.Continuity");
        internal static double aawg(global::AcDbAssocPatchSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocPatchSurfaceActionBody.Bulge");
        internal static int aawv(global::AcDbAssocPathBasedSurfaceActionBody* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int aawt(global::AcDbAssocPathBasedSurfaceActionBody* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int aawp(global::AcDbAssocPathBasedSurfaceActionBody* a0, int a1, global::AcDbPathRef* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int aawm(global::AcDbAssocPathBasedSurfaceActionBody* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static double aaxr(global::AcDbAssocRevolvedSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocRevolvedSurfaceActionBody.RevolveAngle");
        internal static bool aaxw(global::AcDbAssocSurfaceActionBody* a0) => G.Get<bool>(G.St(a0), "AssocSurfaceActionBody.IsSemiAssociative");
        internal static double aayj(global::AcDbAssocSweptSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocSweptSurfaceActionBody.ScaleFactor");
        internal static double aayh(global::AcDbAssocSweptSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocSweptSurfaceActionBody.AlignAngle");
        internal static double aayf(global::AcDbAssocSweptSurfaceActionBody* a0, char* a1, char* a2) => G.Get<double>(G.St(a0), "AssocSweptSurfaceActionBody.TwistAngle");
        internal static int aays(global::AcDbAssocTrimSurfaceActionBody* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int aayr(global::AcDbAssocTrimSurfaceActionBody* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static double aayq(global::AcDbAssocTrimSurfaceActionBody* a0) => G.Get<double>(G.St(a0), "AssocTrimSurfaceActionBody.TrimmedArea");
        internal static void xkm(global::AcDbBlendOptions* a0) { }
        internal static bool aaow(global::AcDbBlendOptions* a0) => G.Get<bool>(G.St(a0), "BlendOptions.Simplify");
        internal static bool aaov(global::AcDbBlendOptions* a0) => G.Get<bool>(G.St(a0), "BlendOptions.Solid");
        internal static uint aaou(global::AcDbBlendOptions* a0) => G.Get<uint>(G.St(a0), "BlendOptions.Quality");
        internal static global::AcDbBlendOptions.DriveModeType aaor(global::AcDbBlendOptions* a0) => G.Get<global::AcDbBlendOptions.DriveModeType>(G.St(a0), "BlendOptions.DriveMode");
        internal static int aaoq(global::AcDbBlendOptions* a0, bool a1) => G.Set(G.St(a0), "BlendOptions.Simplify", a1);
        internal static int aaop(global::AcDbBlendOptions* a0, bool a1) => G.Set(G.St(a0), "BlendOptions.Solid", a1);
        internal static int aaoo(global::AcDbBlendOptions* a0, uint a1) => G.Set(G.St(a0), "BlendOptions.Quality", a1);
        internal static int aaol(global::AcDbBlendOptions* a0, global::AcDbBlendOptions.DriveModeType a1) => G.Set(G.St(a0), "BlendOptions.DriveMode", a1);
        internal static bool ydr(global::AcDbModelDocViewStyle* a0) => G.Get<bool>(G.St(a0), "DetailViewStyle.IsModifiedForRecompute");
        internal static int ydm(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.IdentifierColor", G.Snap(a1));
        internal static double ydl(global::AcDbDetailViewStyle* a0) => G.Get<double>(G.St(a0), "DetailViewStyle.IdentifierHeight");
        internal static int ydk(global::AcDbDetailViewStyle* a0, double a1) => G.Set(G.St(a0), "DetailViewStyle.IdentifierHeight", a1);
        internal static double ydj(global::AcDbDetailViewStyle* a0) => G.Get<double>(G.St(a0), "DetailViewStyle.IdentifierOffset");
        internal static int ydi(global::AcDbDetailViewStyle* a0, double a1) => G.Set(G.St(a0), "DetailViewStyle.IdentifierOffset", a1);
        internal static global::AcDbDetailViewStyle.IdentifierPlacement ydh(global::AcDbDetailViewStyle* a0) => G.Get<global::AcDbDetailViewStyle.IdentifierPlacement>(G.St(a0), "DetailViewStyle.IdentifierPlacement");
        internal static int ydg(global::AcDbDetailViewStyle* a0, global::AcDbDetailViewStyle.IdentifierPlacement a1) => G.Set(G.St(a0), "DetailViewStyle.IdentifierPlacement", a1);
        internal static int ydc(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.ArrowSymbolColor", G.Snap(a1));
        internal static double ydb(global::AcDbDetailViewStyle* a0) => G.Get<double>(G.St(a0), "DetailViewStyle.ArrowSymbolSize");
        internal static int yda(global::AcDbDetailViewStyle* a0, double a1) => G.Set(G.St(a0), "DetailViewStyle.ArrowSymbolSize", a1);
        internal static bool ycz(global::AcDbDetailViewStyle* a0) => G.Get<bool>(G.St(a0), "DetailViewStyle.ShowArrowheads");
        internal static void ycy(global::AcDbDetailViewStyle* a0, bool a1) { G.Set(G.St(a0), "DetailViewStyle.ShowArrowheads", a1); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight ycx(global::AcDbDetailViewStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "DetailViewStyle.BoundaryLineWeight");
        internal static int ycw(global::AcDbDetailViewStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "DetailViewStyle.BoundaryLineWeight", a1);
        internal static int ycu(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.BoundaryLineColor", G.Snap(a1));
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight ycr(global::AcDbDetailViewStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "DetailViewStyle.ConnectionLineWeight");
        internal static int ycq(global::AcDbDetailViewStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "DetailViewStyle.ConnectionLineWeight", a1);
        internal static int yco(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.ConnectionLineColor", G.Snap(a1));
        internal static int yci(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.ViewLabelTextColor", G.Snap(a1));
        internal static double ych(global::AcDbDetailViewStyle* a0) => G.Get<double>(G.St(a0), "DetailViewStyle.ViewLabelTextHeight");
        internal static int ycg(global::AcDbDetailViewStyle* a0, double a1) => G.Set(G.St(a0), "DetailViewStyle.ViewLabelTextHeight", a1);
        internal static double ycf(global::AcDbDetailViewStyle* a0) => G.Get<double>(G.St(a0), "DetailViewStyle.ViewLabelOffset");
        internal static int yce(global::AcDbDetailViewStyle* a0, double a1) => G.Set(G.St(a0), "DetailViewStyle.ViewLabelOffset", a1);
        internal static global::AcDbModelDocViewStyle.AttachmentPoint ycd(global::AcDbDetailViewStyle* a0) => G.Get<global::AcDbModelDocViewStyle.AttachmentPoint>(G.St(a0), "DetailViewStyle.ViewLabelAttachment");
        internal static int ycc(global::AcDbDetailViewStyle* a0, global::AcDbModelDocViewStyle.AttachmentPoint a1) => G.Set(G.St(a0), "DetailViewStyle.ViewLabelAttachment", a1);
        internal static global::AcDbModelDocViewStyle.TextAlignment ycb(global::AcDbDetailViewStyle* a0) => G.Get<global::AcDbModelDocViewStyle.TextAlignment>(G.St(a0), "DetailViewStyle.ViewLabelAlignment");
        internal static int yca(global::AcDbDetailViewStyle* a0, global::AcDbModelDocViewStyle.TextAlignment a1) => G.Set(G.St(a0), "DetailViewStyle.ViewLabelAlignment", a1);
        internal static char* ybz(global::AcDbDetailViewStyle* a0) => G.Str(G.St(a0), "DetailViewStyle.ViewLabelPattern");
        internal static bool ybx(global::AcDbDetailViewStyle* a0) => G.Get<bool>(G.St(a0), "DetailViewStyle.ShowViewLabel");
        internal static void ybw(global::AcDbDetailViewStyle* a0, bool a1) { G.Set(G.St(a0), "DetailViewStyle.ShowViewLabel", a1); }
        internal static global::AcDbDetailViewStyle.ModelEdge ybv(global::AcDbDetailViewStyle* a0) => G.Get<global::AcDbDetailViewStyle.ModelEdge>(G.St(a0), "DetailViewStyle.ModelEdge");
        internal static int ybu(global::AcDbDetailViewStyle* a0, global::AcDbDetailViewStyle.ModelEdge a1) => G.Set(G.St(a0), "DetailViewStyle.ModelEdge", a1);
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight ybt(global::AcDbDetailViewStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "DetailViewStyle.BorderLineWeight");
        internal static int ybs(global::AcDbDetailViewStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "DetailViewStyle.BorderLineWeight", a1);
        internal static int ybq(global::AcDbDetailViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "DetailViewStyle.BorderLineColor", G.Snap(a1));
        internal static void ybl(global::AcDbModelDocViewStyle* a0, global::AcDbDatabase* a1) { G.Set(G.St(a0), "DetailViewStyle.DatabaseDefaults", (global::System.IntPtr)a1); }
        internal static global::AcDbEntity* acnx(global::AcDbExtrudedSurface* a0) => (global::AcDbEntity*)G.Get<global::System.IntPtr>(G.St(a0), "ExtrudedSurface.SweepEntity");
        internal static global::AcDb3dProfile* acnw(global::AcDbExtrudedSurface* a0) => (global::AcDb3dProfile*)G.Get<global::System.IntPtr>(G.St(a0), "ExtrudedSurface.SweepProfile");
        internal static double acnt(global::AcDbExtrudedSurface* a0) => G.Get<double>(G.St(a0), "ExtrudedSurface.Height");
        internal static int acns(global::AcDbExtrudedSurface* a0, double a1) => G.Set(G.St(a0), "ExtrudedSurface.Height", a1);
        internal static void acnr(global::AcDbExtrudedSurface* a0, global::AcDbSweepOptions* a1) { }
        internal static int acnq(global::AcDbExtrudedSurface* a0, global::AcDbSweepOptions* a1) => G.Set(G.St(a0), "ExtrudedSurface.SweepOptions", (global::System.IntPtr)a1);
        internal static global::AcDbField.State acpx(global::AcDbField* a0) => G.Get<global::AcDbField.State>(G.St(a0), "Field.State");
        internal static global::AcDbField.EvalOption acpv(global::AcDbField* a0) => G.Get<global::AcDbField.EvalOption>(G.St(a0), "Field.EvaluationOption");
        internal static int acpu(global::AcDbField* a0, global::AcDbField.EvalOption a1) => G.Set(G.St(a0), "Field.EvaluationOption", a1);
        internal static global::AcDbField.FilingOption acpt(global::AcDbField* a0) => G.Get<global::AcDbField.FilingOption>(G.St(a0), "Field.FilingOption");
        internal static int acps(global::AcDbField* a0, global::AcDbField.FilingOption a1) => G.Set(G.St(a0), "Field.FilingOption", a1);
        internal static char* acpr(global::AcDbField* a0) => G.Str(G.St(a0), "Field.EvaluatorId");
        internal static bool acpp(global::AcDbField* a0) => G.Get<bool>(G.St(a0), "Field.IsTextField");
        internal static int acpo(global::AcDbField* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static char* acpl(global::AcDbField* a0) => G.Str(G.St(a0), "Field.Format");
        internal static int acpj(global::AcDbField* a0, int a1, global::AcDbDatabase* a2, void* a3, void* a4) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::AcValue.DataType acpi(global::AcDbField* a0) => G.Get<global::AcValue.DataType>(G.St(a0), "Field.DataType");
        internal static char* acph(global::AcDbField* a0) => G.Str(G.St(a0), "Field.StringValue");
        internal static global::AcDbGeoData.TypeOfCoordinates acsf(global::AcDbGeoData* a0) => G.Get<global::AcDbGeoData.TypeOfCoordinates>(G.St(a0), "GeoLocationData.TypeOfCoordinates");
        internal static int acse(global::AcDbGeoData* a0, global::AcDbGeoData.TypeOfCoordinates a1) => G.Set(G.St(a0), "GeoLocationData.TypeOfCoordinates", a1);
        internal static int acrz(global::AcDbGeoData* a0) => G.Get<int>(G.St(a0), "GeoLocationData.HorizontalUnits");
        internal static int acrx(global::AcDbGeoData* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.UnitsValue a1) => G.Set(G.St(a0), "GeoLocationData.HorizontalUnits", a1);
        internal static int acrs(global::AcDbGeoData* a0) => G.Get<int>(G.St(a0), "GeoLocationData.VerticalUnits");
        internal static int acrt(global::AcDbGeoData* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.UnitsValue a1) => G.Set(G.St(a0), "GeoLocationData.VerticalUnits", a1);
        internal static double acry(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.HorizontalUnitsScale");
        internal static int acrw(global::AcDbGeoData* a0, double a1) => G.Set(G.St(a0), "GeoLocationData.HorizontalUnitsScale", a1);
        internal static double acrv(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.VerticalUnitsScale");
        internal static int acru(global::AcDbGeoData* a0, double a1) => G.Set(G.St(a0), "GeoLocationData.VerticalUnitsScale", a1);
        internal static double acrp(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.NorthDirection");
        internal static int acrm(global::AcDbGeoData* a0) => G.Get<int>(G.St(a0), "GeoLocationData.NumMeshPoints");
        internal static char* acrl(global::AcDbGeoData* a0) => G.Str(G.St(a0), "GeoLocationData.CoordinateSystem");
        internal static char* acrj(global::AcDbGeoData* a0) => G.Str(G.St(a0), "GeoLocationData.GeoRSSTag");
        internal static global::AcDbGeoData.ScaleEstimationMethod acrh(global::AcDbGeoData* a0) => G.Get<global::AcDbGeoData.ScaleEstimationMethod>(G.St(a0), "GeoLocationData.ScaleEstimationMethod");
        internal static int acrg(global::AcDbGeoData* a0, global::AcDbGeoData.ScaleEstimationMethod a1) => G.Set(G.St(a0), "GeoLocationData.ScaleEstimationMethod", a1);
        internal static double acrf(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.ScaleFactor");
        internal static int acre(global::AcDbGeoData* a0, double a1) => G.Set(G.St(a0), "GeoLocationData.ScaleFactor", a1);
        internal static bool acrd(global::AcDbGeoData* a0) => G.Get<bool>(G.St(a0), "GeoLocationData.DoSeaLevelCorrection");
        internal static int acrc(global::AcDbGeoData* a0, bool a1) => G.Set(G.St(a0), "GeoLocationData.DoSeaLevelCorrection", a1);
        internal static double acrb(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.SeaLevelElevation");
        internal static int acra(global::AcDbGeoData* a0, double a1) => G.Set(G.St(a0), "GeoLocationData.SeaLevelElevation", a1);
        internal static double acqz(global::AcDbGeoData* a0) => G.Get<double>(G.St(a0), "GeoLocationData.CoordinateProjectionRadius");
        internal static int acqy(global::AcDbGeoData* a0, double a1) => G.Set(G.St(a0), "GeoLocationData.CoordinateProjectionRadius", a1);
        internal static int acqt(global::AcDbGeoData* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acqr(global::AcDbGeoData* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acqq(global::AcDbGeoData* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int ssv(global::AcMgGeometryOverrule* a0, global::AcDbEntity* a1, global::AcDbEntity* a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Intersect a3, global::gj* a4, void* a5, void* a6) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int ssv(global::AcMgGeometryOverrule* a0, global::AcDbEntity* a1, global::AcDbEntity* a2, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Intersect a3, global::AcGePlane* a4, global::gj* a5, void* a6, void* a7) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void vso(global::acq* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("GeometryOverrule.IdFilter", a1), a2); }
        internal static global::AcDbGraphNode* vyh(global::AcDbGraph* a0) => (global::AcDbGraphNode*)G.Get<global::System.IntPtr>(G.St(a0), "Graph.RootNode");
        internal static int actk(global::AcDbGraph* a0, global::AcDbGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int actj(global::AcDbGraph* a0, global::AcDbGraphNode* a1, global::AcDbGraphNode* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acti(global::AcDbGraph* a0, global::AcDbGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void acth(global::AcDbGraph* a0) { G.Start(a0); }
        internal static void actg(global::AcDbGraph* a0, byte a1) { }
        internal static void actf(global::AcDbGraph* a0, global::alq* a1) { }
        internal static int acte(global::AcDbGraph* a0, global::AcDbGraphNode* a1, global::AcDbGraphNode* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void actd(global::AcDbGraph* a0, int a1) { G.Set(G.St(a0), "Graph.NodeGrowthRate", a1); }
        internal static void vyi(global::alq* a0, int a1) { }
        internal static global::AcDbGraphNode* vyn(global::AcDbGraphNode* a0) => (global::AcDbGraphNode*)G.Get<global::System.IntPtr>(G.St(a0), "GraphNode.NextCycleNode");
        internal static int acts(global::AcDbGraphNode* a0, global::AcDbGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int actr(global::AcDbGraphNode* a0, global::AcDbGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int actq(global::AcDbGraphNode* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int actp(global::AcDbGraphNode* a0, byte a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acto(global::AcDbGraphNode* a0, byte a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int actn(global::AcDbGraphNode* a0, byte a1, global::alq* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void actm(global::AcDbGraphNode* a0, int a1, int a2) { G.Set(G.St(a0), G.K("GraphNode.EdgeGrowthRate", a1), a2); }
        internal static int sqn(global::AcMgGripOverrule* a0, global::AcDbEntity* a1, global::gj* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void sqp(global::AcMgGripOverrule* a0, global::AcDbEntity* a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.GripStat a2) { }
        internal static void vtg(global::adb* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("GripOverrule.IdFilter", a1), a2); }
        internal static void vta(global::acx* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("HighlightOverrule.IdFilter", a1), a2); }
        internal static void vsw(global::acv* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("HighlightStateOverrule.IdFilter", a1), a2); }
        internal static double adgh(global::AcDbLoftOptions* a0) => G.Get<double>(G.St(a0), "LoftOptions.DraftStart");
        internal static double adgg(global::AcDbLoftOptions* a0) => G.Get<double>(G.St(a0), "LoftOptions.DraftEnd");
        internal static double adgf(global::AcDbLoftOptions* a0) => G.Get<double>(G.St(a0), "LoftOptions.DraftStartMag");
        internal static double adge(global::AcDbLoftOptions* a0) => G.Get<double>(G.St(a0), "LoftOptions.DraftEndMag");
        internal static bool adgd(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.ArcLengthParam");
        internal static bool adgc(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.NoTwist");
        internal static bool adgb(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.AlignDirection");
        internal static bool adga(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.Simplify");
        internal static bool adev(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.Closed");
        internal static bool adfz(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.Ruled");
        internal static bool adfy(global::AcDbLoftOptions* a0) => G.Get<bool>(G.St(a0), "LoftOptions.VirtualGuide");
        internal static global::AcDbLoftOptions.NormalOption adfx(global::AcDbLoftOptions* a0) => G.Get<global::AcDbLoftOptions.NormalOption>(G.St(a0), "LoftOptions.NormalOption");
        internal static int adft(global::AcDbLoftOptions* a0, global::AcDbEntity* a1, bool a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void adew(global::AcDbLoftOptions* a0) { }
        internal static void adfs(global::AcDbLoftOptions* a0, double a1) { G.Set(G.St(a0), "LoftOptions.DraftStart", a1); }
        internal static void adfr(global::AcDbLoftOptions* a0, double a1) { G.Set(G.St(a0), "LoftOptions.DraftEnd", a1); }
        internal static void adfq(global::AcDbLoftOptions* a0, double a1) { G.Set(G.St(a0), "LoftOptions.DraftStartMag", a1); }
        internal static void adfp(global::AcDbLoftOptions* a0, double a1) { G.Set(G.St(a0), "LoftOptions.DraftEndMag", a1); }
        internal static void adfo(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.ArcLengthParam", a1); }
        internal static void adfn(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.NoTwist", a1); }
        internal static void adfm(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.AlignDirection", a1); }
        internal static void adfl(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.Simplify", a1); }
        internal static void adeu(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.Closed", a1); }
        internal static void adfk(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.Ruled", a1); }
        internal static void adfj(global::AcDbLoftOptions* a0, bool a1) { G.Set(G.St(a0), "LoftOptions.VirtualGuide", a1); }
        internal static void adfi(global::AcDbLoftOptions* a0, global::AcDbLoftOptions.NormalOption a1) { G.Set(G.St(a0), "LoftOptions.NormalOption", a1); }
        internal static int adfh(global::AcDbLoftOptions* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::System.IntPtr adfg(global::AcDbLoftedSurface* a0, int a1) => G.Get<global::System.IntPtr>(G.St(a0), G.K("LoftedSurface.GuideProfile", a1));
        internal static global::System.IntPtr adff(global::AcDbLoftedSurface* a0, int a1) => G.Get<global::System.IntPtr>(G.St(a0), G.K("LoftedSurface.CrossSectionProfile", a1));
        internal static int adfe(global::AcDbLoftedSurface* a0) => G.Get<int>(G.St(a0), "LoftedSurface.CrossSections");
        internal static global::System.IntPtr adfd(global::AcDbLoftedSurface* a0, int a1) => G.Get<global::System.IntPtr>(G.St(a0), G.K("LoftedSurface.CrossSections", a1));
        internal static int adfc(global::AcDbLoftedSurface* a0) => G.Get<int>(G.St(a0), "LoftedSurface.GuideCurves");
        internal static global::System.IntPtr adfb(global::AcDbLoftedSurface* a0, int a1) => G.Get<global::System.IntPtr>(G.St(a0), G.K("LoftedSurface.GuideCurves", a1));
        internal static global::System.IntPtr adfa(global::AcDbLoftedSurface* a0) => G.Get<global::System.IntPtr>(G.St(a0), "LoftedSurface.PathEntity");
        internal static void adez(global::AcDbLoftedSurface* a0, global::AcDbLoftOptions* a1) { }
        internal static int adey(global::AcDbLoftedSurface* a0, global::AcDbLoftOptions* a1) => G.Set(G.St(a0), "LoftedSurface.LoftOptions", (global::System.IntPtr)a1);
        internal static int adex(global::AcDbLoftedSurface* a0) => G.Get<int>(G.St(a0), "LoftedSurface.SurfaceType");
        internal static int adeq(global::AcDbLoftedSurface* a0, bool a1) => G.Get<int>(G.St(a0), G.K("LoftedSurface.StartGuideCurveContinuity", a1));
        internal static int adep(global::AcDbLoftedSurface* a0, int a1, bool a2) => G.Set(G.St(a0), G.K("LoftedSurface.StartGuideCurveContinuity", a2), a1);
        internal static int adeo(global::AcDbLoftedSurface* a0, bool a1) => G.Get<int>(G.St(a0), G.K("LoftedSurface.EndGuideCurveContinuity", a1));
        internal static int aden(global::AcDbLoftedSurface* a0, int a1, bool a2) => G.Set(G.St(a0), G.K("LoftedSurface.EndGuideCurveContinuity", a2), a1);
        internal static double adem(global::AcDbLoftedSurface* a0, bool a1) => G.Get<double>(G.St(a0), G.K("LoftedSurface.StartGuideCurveMagnitude", a1));
        internal static int adel(global::AcDbLoftedSurface* a0, double a1, bool a2) => G.Set(G.St(a0), G.K("LoftedSurface.StartGuideCurveMagnitude", a2), a1);
        internal static double adek(global::AcDbLoftedSurface* a0, bool a1) => G.Get<double>(G.St(a0), G.K("LoftedSurface.EndGuideCurveMagnitude", a1));
        internal static int adej(global::AcDbLoftedSurface* a0, double a1, bool a2) => G.Set(G.St(a0), G.K("LoftedSurface.EndGuideCurveMagnitude", a2), a1);
        internal static global::AcDbMLeaderStyle.ContentType adov(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.ContentType>(G.St(a0), "MLeaderStyle.ContentType");
        internal static int adow(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.ContentType a1) => G.Set(G.St(a0), "MLeaderStyle.ContentType", a1);
        internal static global::AcDbMLeaderStyle.DrawMLeaderOrderType adot(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.DrawMLeaderOrderType>(G.St(a0), "MLeaderStyle.DrawMLeaderOrderType");
        internal static int adou(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.DrawMLeaderOrderType a1) => G.Set(G.St(a0), "MLeaderStyle.DrawMLeaderOrderType", a1);
        internal static global::AcDbMLeaderStyle.DrawLeaderOrderType ador(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.DrawLeaderOrderType>(G.St(a0), "MLeaderStyle.DrawLeaderOrderType");
        internal static int ados(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.DrawLeaderOrderType a1) => G.Set(G.St(a0), "MLeaderStyle.DrawLeaderOrderType", a1);
        internal static int adop(global::AcDbMLeaderStyle* a0) => G.Get<int>(G.St(a0), "MLeaderStyle.MaxLeaderSegmentsPoints");
        internal static int adoq(global::AcDbMLeaderStyle* a0, int a1) => G.Set(G.St(a0), "MLeaderStyle.MaxLeaderSegmentsPoints", a1);
        internal static global::AcDbMLeaderStyle.SegmentAngleType adon(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.SegmentAngleType>(G.St(a0), "MLeaderStyle.FirstSegmentAngleConstraint");
        internal static int adoo(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.SegmentAngleType a1) => G.Set(G.St(a0), "MLeaderStyle.FirstSegmentAngleConstraint", a1);
        internal static global::AcDbMLeaderStyle.SegmentAngleType adol(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.SegmentAngleType>(G.St(a0), "MLeaderStyle.SecondSegmentAngleConstraint");
        internal static int adom(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.SegmentAngleType a1) => G.Set(G.St(a0), "MLeaderStyle.SecondSegmentAngleConstraint", a1);
        internal static global::AcDbMLeaderStyle.LeaderType adoj(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.LeaderType>(G.St(a0), "MLeaderStyle.LeaderLineType");
        internal static int adok(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.LeaderType a1) => G.Set(G.St(a0), "MLeaderStyle.LeaderLineType", a1);
        internal static int adoi(global::AcDbMLeaderStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "MLeaderStyle.LeaderLineColor", G.Snap(a1));
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight adod(global::AcDbMLeaderStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "MLeaderStyle.LeaderLineWeight");
        internal static int adoe(global::AcDbMLeaderStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "MLeaderStyle.LeaderLineWeight", a1);
        internal static bool adob(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.EnableLanding");
        internal static int adoc(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.EnableLanding", a1);
        internal static double adnz(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.LandingGap");
        internal static int adoa(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.LandingGap", a1);
        internal static bool adnx(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.EnableDogleg");
        internal static int adny(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.EnableDogleg", a1);
        internal static double adnv(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.DoglegLength");
        internal static int adnw(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.DoglegLength", a1);
        internal static double adnr(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.ArrowSize");
        internal static int adns(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.ArrowSize", a1);
        internal static global::System.IntPtr adnp(global::AcDbMLeaderStyle* a0) => G.Get<global::System.IntPtr>(G.St(a0), "MLeaderStyle.DefaultMText");
        internal static int adnq(global::AcDbMLeaderStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMText* a1) => G.Set(G.St(a0), "MLeaderStyle.DefaultMText", (global::System.IntPtr)a1);
        internal static global::AcDbMLeaderStyle.TextAttachmentType adnl(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.TextAttachmentType>(G.St(a0), "MLeaderStyle.TextAttachmentType");
        internal static global::AcDbMLeaderStyle.TextAttachmentType adnl(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.LeaderDirectionType a1) => G.Get<global::AcDbMLeaderStyle.TextAttachmentType>(G.St(a0), G.K("MLeaderStyle.TextAttachmentType", a1));
        internal static int adnm(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.TextAttachmentType a1) => G.Set(G.St(a0), "MLeaderStyle.TextAttachmentType", a1);
        internal static int adnm(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.TextAttachmentType a1, global::AcDbMLeaderStyle.LeaderDirectionType a2) => G.Set(G.St(a0), G.K("MLeaderStyle.TextAttachmentType", a1), a2);
        internal static global::AcDbMLeaderStyle.TextAngleType adnj(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.TextAngleType>(G.St(a0), "MLeaderStyle.TextAngleType");
        internal static int adnk(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.TextAngleType a1) => G.Set(G.St(a0), "MLeaderStyle.TextAngleType", a1);
        internal static global::AcDbMLeaderStyle.TextAlignmentType adnh(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.TextAlignmentType>(G.St(a0), "MLeaderStyle.TextAlignmentType");
        internal static int adni(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.TextAlignmentType a1) => G.Set(G.St(a0), "MLeaderStyle.TextAlignmentType", a1);
        internal static bool adnf(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.TextAlignAlwaysLeft");
        internal static int adng(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.TextAlignAlwaysLeft", a1);
        internal static int adne(global::AcDbMLeaderStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "MLeaderStyle.TextColor", G.Snap(a1));
        internal static double adnb(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.TextHeight");
        internal static int adnc(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.TextHeight", a1);
        internal static bool admz(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.EnableFrameText");
        internal static int adna(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.EnableFrameText", a1);
        internal static int admw(global::AcDbMLeaderStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "MLeaderStyle.BlockColor", G.Snap(a1));
        internal static bool admn(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.EnableBlockScale");
        internal static int admo(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.EnableBlockScale", a1);
        internal static double admr(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.BlockRotation");
        internal static int adms(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.BlockRotation", a1);
        internal static bool adml(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.EnableBlockRotation");
        internal static int admm(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.EnableBlockRotation", a1);
        internal static global::AcDbMLeaderStyle.BlockConnectionType admp(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.BlockConnectionType>(G.St(a0), "MLeaderStyle.BlockConnectionType");
        internal static int admq(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.BlockConnectionType a1) => G.Set(G.St(a0), "MLeaderStyle.BlockConnectionType", a1);
        internal static double admj(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.Scale");
        internal static int admk(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.Scale", a1);
        internal static double admh(global::AcDbMLeaderStyle* a0) => G.Get<double>(G.St(a0), "MLeaderStyle.BreakSize");
        internal static int admi(global::AcDbMLeaderStyle* a0, double a1) => G.Set(G.St(a0), "MLeaderStyle.BreakSize", a1);
        internal static bool admg(global::AcDbMLeaderStyle* a0) => false;
        internal static global::AcDbMLeaderStyle.TextAttachmentDirection admd(global::AcDbMLeaderStyle* a0) => G.Get<global::AcDbMLeaderStyle.TextAttachmentDirection>(G.St(a0), "MLeaderStyle.TextAttachmentDirection");
        internal static int adme(global::AcDbMLeaderStyle* a0, global::AcDbMLeaderStyle.TextAttachmentDirection a1) => G.Set(G.St(a0), "MLeaderStyle.TextAttachmentDirection", a1);
        internal static bool admb(global::AcDbMLeaderStyle* a0) => G.Get<bool>(G.St(a0), "MLeaderStyle.ExtendLeaderToText");
        internal static int admc(global::AcDbMLeaderStyle* a0, bool a1) => G.Set(G.St(a0), "MLeaderStyle.ExtendLeaderToText", a1);
        internal static double adhq(global::AcDbMaterial* a0) => G.Get<double>(G.St(a0), "Material.ColorBleedScale");
        internal static int adhp(global::AcDbMaterial* a0, double a1) => G.Set(G.St(a0), "Material.ColorBleedScale", a1);
        internal static double adho(global::AcDbMaterial* a0) => G.Get<double>(G.St(a0), "Material.IndirectBumpScale");
        internal static int adhn(global::AcDbMaterial* a0, double a1) => G.Set(G.St(a0), "Material.IndirectBumpScale", a1);
        internal static double adhm(global::AcDbMaterial* a0) => G.Get<double>(G.St(a0), "Material.ReflectanceScale");
        internal static int adhl(global::AcDbMaterial* a0, double a1) => G.Set(G.St(a0), "Material.ReflectanceScale", a1);
        internal static double adhk(global::AcDbMaterial* a0) => G.Get<double>(G.St(a0), "Material.TransmittanceScale");
        internal static int adhj(global::AcDbMaterial* a0, double a1) => G.Set(G.St(a0), "Material.TransmittanceScale", a1);
        internal static bool adhi(global::AcDbMaterial* a0) => G.Get<bool>(G.St(a0), "Material.TwoSided");
        internal static int adhh(global::AcDbMaterial* a0, bool a1) => G.Set(G.St(a0), "Material.TwoSided", a1);
        internal static global::AcGiMaterialTraits.LuminanceMode adhg(global::AcDbMaterial* a0) => G.Get<global::AcGiMaterialTraits.LuminanceMode>(G.St(a0), "Material.LuminanceMode");
        internal static int adhf(global::AcDbMaterial* a0, global::AcGiMaterialTraits.LuminanceMode a1) => G.Set(G.St(a0), "Material.LuminanceMode", a1);
        internal static double adhe(global::AcDbMaterial* a0) => G.Get<double>(G.St(a0), "Material.Luminance");
        internal static int adhd(global::AcDbMaterial* a0, double a1) => G.Set(G.St(a0), "Material.Luminance", a1);
        internal static int adhb(global::AcDbMaterial* a0, global::AcGiMaterialMap* a1, global::AcGiMaterialTraits.NormalMapMethod a2, double a3) => G.Set(G.St(a0), G.K("Material.NormalMap", (global::System.IntPtr)a1, a2), a3);
        internal static bool adha(global::AcDbMaterial* a0) => G.Get<bool>(G.St(a0), "Material.Anonymous");
        internal static int adgz(global::AcDbMaterial* a0, bool a1) => G.Set(G.St(a0), "Material.Anonymous", a1);
        internal static global::AcGiMaterialTraits.GlobalIlluminationMode adgy(global::AcDbMaterial* a0) => G.Get<global::AcGiMaterialTraits.GlobalIlluminationMode>(G.St(a0), "Material.GlobalIllumination");
        internal static void adgx(global::AcDbMaterial* a0, global::AcGiMaterialTraits.GlobalIlluminationMode a1) { G.Set(G.St(a0), "Material.GlobalIllumination", a1); }
        internal static global::AcGiMaterialTraits.FinalGatherMode adgw(global::AcDbMaterial* a0) => G.Get<global::AcGiMaterialTraits.FinalGatherMode>(G.St(a0), "Material.FinalGather");
        internal static void adgv(global::AcDbMaterial* a0, global::AcGiMaterialTraits.FinalGatherMode a1) { G.Set(G.St(a0), "Material.FinalGather", a1); }
        internal static int sth(global::AcMgObjectOverrule* a0, global::AcDbObject* a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.OpenMode a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int sti(global::AcMgObjectOverrule* a0, global::AcDbObject* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int stj(global::AcMgObjectOverrule* a0, global::AcDbObject* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int stk(global::AcMgObjectOverrule* a0, global::AcDbObject* a1, bool a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void vsk(global::aco* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("ObjectOverrule.IdFilter", a1), a2); }
        internal static bool spk(global::AcMgOsnapOverrule* a0, global::AcDbEntity* a1) => false;
        internal static void vtn(global::adg* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("OsnapOverrule.IdFilter", a1), a2); }
        internal static void spb(global::AcMgPropertiesOverrule* a0, global::AcDbEntity* a1) { }
        internal static void vtr(global::adi* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("PropertiesOverrule.IdFilter", a1), a2); }
        internal static global::AcDbRapidRTRenderSettings.RenderTarget ykv(global::AcDbRapidRTRenderSettings* a0) => G.Get<global::AcDbRapidRTRenderSettings.RenderTarget>(G.St(a0), "RapidRTRenderSettings.RenderTarget");
        internal static int ykw(global::AcDbRapidRTRenderSettings* a0, global::AcDbRapidRTRenderSettings.RenderTarget a1) => G.Set(G.St(a0), "RapidRTRenderSettings.RenderTarget", a1);
        internal static int ykz(global::AcDbRapidRTRenderSettings* a0) => G.Get<int>(G.St(a0), "RapidRTRenderSettings.RenderLevel");
        internal static int yla(global::AcDbRapidRTRenderSettings* a0, int a1) => G.Set(G.St(a0), "RapidRTRenderSettings.RenderLevel", a1);
        internal static int ykx(global::AcDbRapidRTRenderSettings* a0) => G.Get<int>(G.St(a0), "RapidRTRenderSettings.RenderTime");
        internal static int yky(global::AcDbRapidRTRenderSettings* a0, int a1) => G.Set(G.St(a0), "RapidRTRenderSettings.RenderTime", a1);
        internal static global::AcGiLightingMode ykt(global::AcDbRapidRTRenderSettings* a0) => G.Get<global::AcGiLightingMode>(G.St(a0), "RapidRTRenderSettings.LightingModel");
        internal static int yku(global::AcDbRapidRTRenderSettings* a0, global::AcGiLightingMode a1) => G.Set(G.St(a0), "RapidRTRenderSettings.LightingModel", a1);
        internal static global::AcGiFilterType ykr(global::AcDbRapidRTRenderSettings* a0) => G.Get<global::AcGiFilterType>(G.St(a0), "RapidRTRenderSettings.FilterType");
        internal static int yks(global::AcDbRapidRTRenderSettings* a0, global::AcGiFilterType a1) => G.Set(G.St(a0), "RapidRTRenderSettings.FilterType", a1);
        internal static float ykp(global::AcDbRapidRTRenderSettings* a0) => G.Get<float>(G.St(a0), "RapidRTRenderSettings.FilterWidth");
        internal static int ykq(global::AcDbRapidRTRenderSettings* a0, float a1) => G.Set(G.St(a0), "RapidRTRenderSettings.FilterWidth", a1);
        internal static float ykn(global::AcDbRapidRTRenderSettings* a0) => G.Get<float>(G.St(a0), "RapidRTRenderSettings.FilterHeight");
        internal static int yko(global::AcDbRapidRTRenderSettings* a0, float a1) => G.Set(G.St(a0), "RapidRTRenderSettings.FilterHeight", a1);
        internal static int aefu(global::AcDbVoidPtrArray* a0, global::AcDbVoidPtrArray* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static void aegi(global::AcDbRenderEnvironment* a0, bool a1) { G.Set(G.St(a0), "RenderEnvironment.FogEnabled", a1); }
        internal static bool aegh(global::AcDbRenderEnvironment* a0) => G.Get<bool>(G.St(a0), "RenderEnvironment.FogEnabled");
        internal static void aegg(global::AcDbRenderEnvironment* a0, bool a1) { G.Set(G.St(a0), "RenderEnvironment.FogBackgroundEnabled", a1); }
        internal static bool aegf(global::AcDbRenderEnvironment* a0) => G.Get<bool>(G.St(a0), "RenderEnvironment.FogBackgroundEnabled");
        internal static int aegc(global::AcDbRenderEnvironment* a0, double a1, double a2) => G.Set(G.St(a0), G.K("RenderEnvironment.FogDensity", a1), a2);
        internal static int aega(global::AcDbRenderEnvironment* a0, double a1, double a2) => G.Set(G.St(a0), G.K("RenderEnvironment.Distances", a1), a2);
        internal static void aefy(global::AcDbRenderEnvironment* a0, bool a1) { G.Set(G.St(a0), "RenderEnvironment.EnvironmentImageEnabled", a1); }
        internal static bool aefx(global::AcDbRenderEnvironment* a0) => G.Get<bool>(G.St(a0), "RenderEnvironment.EnvironmentImageEnabled");
        internal static void aegv(global::AcDbRenderGlobal* a0, global::AcDbRenderGlobal.Procedure a1, global::AcDbRenderGlobal.Destination a2) { G.Set(G.St(a0), G.K("RenderGlobal.ProcedureAndDestination", a1), a2); }
        internal static void aegt(global::AcDbRenderGlobal* a0, bool a1) { G.Set(G.St(a0), "RenderGlobal.SaveEnabled", a1); }
        internal static bool aegs(global::AcDbRenderGlobal* a0) => G.Get<bool>(G.St(a0), "RenderGlobal.SaveEnabled");
        internal static int aegp(global::AcDbRenderGlobal* a0, int a1, int a2) => G.Set(G.St(a0), G.K("RenderGlobal.Dimensions", a1), a2);
        internal static bool aegm(global::AcDbRenderGlobal* a0) => G.Get<bool>(G.St(a0), "RenderGlobal.PredefinedPresetsFirst");
        internal static void aegn(global::AcDbRenderGlobal* a0, bool a1) { G.Set(G.St(a0), "RenderGlobal.PredefinedPresetsFirst", a1); }
        internal static bool aegk(global::AcDbRenderGlobal* a0) => G.Get<bool>(G.St(a0), "RenderGlobal.HighInfoLevel");
        internal static void aegl(global::AcDbRenderGlobal* a0, bool a1) { G.Set(G.St(a0), "RenderGlobal.HighInfoLevel", a1); }
        internal static int aehb(global::AcDbRenderSettings* a0) => G.Get<int>(G.St(a0), "RenderSettings.DisplayIndex");
        internal static void aehc(global::AcDbRenderSettings* a0, int a1) { G.Set(G.St(a0), "RenderSettings.DisplayIndex", a1); }
        internal static bool aegz(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.DiagnosticBackgroundEnabled");
        internal static void aeha(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.DiagnosticBackgroundEnabled", a1); }
        internal static bool aehn(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.MaterialsEnabled");
        internal static void aeho(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.MaterialsEnabled", a1); }
        internal static bool aehl(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.TextureSampling");
        internal static void aehm(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.TextureSampling", a1); }
        internal static bool aehj(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.BackFacesEnabled");
        internal static void aehk(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.BackFacesEnabled", a1); }
        internal static bool aehh(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.ShadowsEnabled");
        internal static void aehi(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.ShadowsEnabled", a1); }
        internal static bool aegx(global::AcDbRenderSettings* a0) => G.Get<bool>(G.St(a0), "RenderSettings.IsPredefined");
        internal static void aegy(global::AcDbRenderSettings* a0, bool a1) { G.Set(G.St(a0), "RenderSettings.IsPredefined", a1); }
        internal static global::AcDbEntity* aeid(global::AcDbRevolvedSurface* a0) => (global::AcDbEntity*)G.Get<global::System.IntPtr>(G.St(a0), "RevolvedSurface.RevolveEntity");
        internal static global::AcDb3dProfile* aeic(global::AcDbRevolvedSurface* a0) => (global::AcDb3dProfile*)G.Get<global::System.IntPtr>(G.St(a0), "RevolvedSurface.RevolveProfile");
        internal static double aehx(global::AcDbRevolvedSurface* a0) => G.Get<double>(G.St(a0), "RevolvedSurface.RevolveAngle");
        internal static int aehw(global::AcDbRevolvedSurface* a0, double a1) => G.Set(G.St(a0), "RevolvedSurface.RevolveAngle", a1);
        internal static double aehv(global::AcDbRevolvedSurface* a0) => G.Get<double>(G.St(a0), "RevolvedSurface.StartAngle");
        internal static void aehu(global::AcDbRevolvedSurface* a0, global::AcDbRevolveOptions* a1) { }
        internal static int aeht(global::AcDbRevolvedSurface* a0, global::AcDbRevolveOptions* a1) => G.Set(G.St(a0), "RevolvedSurface.RevolveOptions", (global::System.IntPtr)a1);
        internal static int yow(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.IdentifierColor", G.Snap(a1));
        internal static double yov(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.IdentifierHeight");
        internal static int you(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.IdentifierHeight", a1);
        internal static char* yot(global::AcDbSectionViewStyle* a0) => G.Str(G.St(a0), "SectionViewStyle.IdentifierExcludeCharacters");
        internal static global::AcDbSectionViewStyle.IdentifierPosition yor(global::AcDbSectionViewStyle* a0) => G.Get<global::AcDbSectionViewStyle.IdentifierPosition>(G.St(a0), "SectionViewStyle.IdentifierPosition");
        internal static int yoq(global::AcDbSectionViewStyle* a0, global::AcDbSectionViewStyle.IdentifierPosition a1) => G.Set(G.St(a0), "SectionViewStyle.IdentifierPosition", a1);
        internal static double yop(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.IdentifierOffset");
        internal static int yoo(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.IdentifierOffset", a1);
        internal static global::AcDbSectionViewStyle.ArrowDirection yon(global::AcDbSectionViewStyle* a0) => G.Get<global::AcDbSectionViewStyle.ArrowDirection>(G.St(a0), "SectionViewStyle.ArrowPosition");
        internal static int yom(global::AcDbSectionViewStyle* a0, global::AcDbSectionViewStyle.ArrowDirection a1) => G.Set(G.St(a0), "SectionViewStyle.ArrowPosition", a1);
        internal static double yol(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.EndLineOvershoot");
        internal static int yok(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.EndLineOvershoot", a1);
        internal static int yoe(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.ArrowSymbolColor", G.Snap(a1));
        internal static double yod(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.ArrowSymbolSize");
        internal static int yoc(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.ArrowSymbolSize", a1);
        internal static double yob(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.ArrowSymbolExtensionLength");
        internal static int yoa(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.ArrowSymbolExtensionLength", a1);
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight ynz(global::AcDbSectionViewStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "SectionViewStyle.PlaneLineWeight");
        internal static int yny(global::AcDbSectionViewStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "SectionViewStyle.PlaneLineWeight", a1);
        internal static int ynw(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.PlaneLineColor", G.Snap(a1));
        internal static int yns(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.BendLineColor", G.Snap(a1));
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight ynr(global::AcDbSectionViewStyle* a0) => G.Get<global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight>(G.St(a0), "SectionViewStyle.BendLineWeight");
        internal static int ynq(global::AcDbSectionViewStyle* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.LineWeight a1) => G.Set(G.St(a0), "SectionViewStyle.BendLineWeight", a1);
        internal static double ynn(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.BendLineLength");
        internal static int ynm(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.BendLineLength", a1);
        internal static double ynl(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.EndLineLength");
        internal static int ynk(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.EndLineLength", a1);
        internal static int yng(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.ViewLabelTextColor", G.Snap(a1));
        internal static double ynf(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.ViewLabelTextHeight");
        internal static int yne(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.ViewLabelTextHeight", a1);
        internal static double ynd(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.ViewLabelOffset");
        internal static int ync(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.ViewLabelOffset", a1);
        internal static global::AcDbModelDocViewStyle.AttachmentPoint ynb(global::AcDbSectionViewStyle* a0) => G.Get<global::AcDbModelDocViewStyle.AttachmentPoint>(G.St(a0), "SectionViewStyle.ViewLabelAttachment");
        internal static int yna(global::AcDbSectionViewStyle* a0, global::AcDbModelDocViewStyle.AttachmentPoint a1) => G.Set(G.St(a0), "SectionViewStyle.ViewLabelAttachment", a1);
        internal static global::AcDbModelDocViewStyle.TextAlignment ymz(global::AcDbSectionViewStyle* a0) => G.Get<global::AcDbModelDocViewStyle.TextAlignment>(G.St(a0), "SectionViewStyle.ViewLabelAlignment");
        internal static int ymy(global::AcDbSectionViewStyle* a0, global::AcDbModelDocViewStyle.TextAlignment a1) => G.Set(G.St(a0), "SectionViewStyle.ViewLabelAlignment", a1);
        internal static char* ymx(global::AcDbSectionViewStyle* a0) => G.Str(G.St(a0), "SectionViewStyle.ViewLabelPattern");
        internal static char* ymv(global::AcDbSectionViewStyle* a0) => G.Str(G.St(a0), "SectionViewStyle.HatchPattern");
        internal static int yms(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.HatchColor", G.Snap(a1));
        internal static int ymq(global::AcDbSectionViewStyle* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "SectionViewStyle.HatchBackgroundColor", G.Snap(a1));
        internal static double ymp(global::AcDbSectionViewStyle* a0) => G.Get<double>(G.St(a0), "SectionViewStyle.HatchScale");
        internal static int ymo(global::AcDbSectionViewStyle* a0, double a1) => G.Set(G.St(a0), "SectionViewStyle.HatchScale", a1);
        internal static global::Autodesk.AutoCAD.Geometry.DoubleCollection rzk(void* a0, long a1) => G.Get<global::Autodesk.AutoCAD.Geometry.DoubleCollection>(G.St(a0), "Value");
        internal static void* ymn(global::AcDbSectionViewStyle* a0) => (void*)G.Box(G.St(a0), "SectionViewStyle.HatchAngles");
        internal static bool ymj(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.IsContinuousLabeling");
        internal static void ymi(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.IsContinuousLabeling", a1); }
        internal static bool ymh(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowArrowheads");
        internal static void ymg(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowArrowheads", a1); }
        internal static bool ymf(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowViewLabel");
        internal static void yme(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowViewLabel", a1); }
        internal static bool ymd(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowAllPlaneLines");
        internal static void ymc(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowAllPlaneLines", a1); }
        internal static bool ymb(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowAllBendIndentifiers");
        internal static void yma(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowAllBendIndentifiers", a1); }
        internal static bool ylz(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowEndAndBendLines");
        internal static void yly(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowEndAndBendLines", a1); }
        internal static bool ylx(global::AcDbSectionViewStyle* a0) => G.Get<bool>(G.St(a0), "SectionViewStyle.ShowHatching");
        internal static void ylw(global::AcDbSectionViewStyle* a0, bool a1) { G.Set(G.St(a0), "SectionViewStyle.ShowHatching", a1); }
        internal static void vte(global::acz* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("SubentityOverrule.IdFilter", a1), a2); }
        internal static bool aetg(global::AcDbSurfaceTrimInfo* a0) => G.Get<bool>(G.St(a0), "SurfaceTrimInfo.IsCurve");
        internal static void aete(global::AcDbSurfaceTrimInfo* a0, global::AcDbCompoundObjectId* a1) { G.Set(G.St(a0), "SurfaceTrimInfo.ToolBodyId", (global::System.IntPtr)a1); }
        internal static global::AcDbSurfaceTrimInfo.TrimRelation aetd(global::AcDbSurfaceTrimInfo* a0) => G.Get<global::AcDbSurfaceTrimInfo.TrimRelation>(G.St(a0), "SurfaceTrimInfo.Relation");
        internal static void aetc(global::AcDbSurfaceTrimInfo* a0, global::AcDbSurfaceTrimInfo.TrimRelation a1) { G.Set(G.St(a0), "SurfaceTrimInfo.Relation", a1); }
        internal static global::AcDbEntity* aeuo(global::AcDbSweptSurface* a0) => (global::AcDbEntity*)G.Get<global::System.IntPtr>(G.St(a0), "SweptSurface.SweepEntity");
        internal static global::AcDbEntity* aeun(global::AcDbSweptSurface* a0) => (global::AcDbEntity*)G.Get<global::System.IntPtr>(G.St(a0), "SweptSurface.PathEntity");
        internal static global::AcDb3dProfile* aeum(global::AcDbSweptSurface* a0) => (global::AcDb3dProfile*)G.Get<global::System.IntPtr>(G.St(a0), "SweptSurface.SweepProfile");
        internal static global::AcDb3dProfile* aeul(global::AcDbSweptSurface* a0) => (global::AcDb3dProfile*)G.Get<global::System.IntPtr>(G.St(a0), "SweptSurface.PathProfile");
        internal static void aeuk(global::AcDbSweptSurface* a0, global::AcDbSweepOptions* a1) { }
        internal static int aeuj(global::AcDbSweptSurface* a0, global::AcDbSweepOptions* a1) => G.Set(G.St(a0), "SweptSurface.SweepOptions", (global::System.IntPtr)a1);
        internal static global::AcDbTextEditorLocation* afen(global::AcDbTextEditorCursor* a0) => (global::AcDbTextEditorLocation*)G.Get<global::System.IntPtr>(G.St(a0), "TextEditorCursor.Location");
        internal static int afem(global::AcDbTextEditorCursor* a0, global::AcDbTextEditorLocation* a1) => G.Set(G.St(a0), "TextEditorCursor.Location", (global::System.IntPtr)a1);
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph* afel(global::AcDbTextEditorCursor* a0) => (global::Autodesk.AutoCAD.DatabaseServices.AcDbTextEditorParagraph*)G.Get<global::System.IntPtr>(G.St(a0), "TextEditorCursor.Paragraph");
        internal static global::AcDbTextEditorColumn* afek(global::AcDbTextEditorCursor* a0) => (global::AcDbTextEditorColumn*)G.Get<global::System.IntPtr>(G.St(a0), "TextEditorCursor.Column");
        internal static void afgi(global::AcDbTextEditorLocation* a0) { G.Free(a0); }
        internal static bool afha(global::AcDbTextEditorSelection* a0) => G.Get<bool>(G.St(a0), "TextEditorSelection.CanUnStack");
        internal static bool afgz(global::AcDbTextEditorSelection* a0) => G.Get<bool>(G.St(a0), "TextEditorSelection.CanStack");
        internal static bool afgy(global::AcDbTextEditorSelection* a0) => G.Get<bool>(G.St(a0), "TextEditorSelection.CanChangeCase");
        internal static bool afgu(global::AcDbTextEditorSelection* a0) => G.Get<bool>(G.St(a0), "TextEditorSelection.SingleStackSelected");
        internal static bool afgt(global::AcDbTextEditorSelection* a0) => G.Get<bool>(G.St(a0), "TextEditorSelection.SingleFieldSelected");
        internal static global::AcDbField* afdk(global::AcDbTextEditorSelection* a0) => (global::AcDbField*)G.Get<global::System.IntPtr>(G.St(a0), "TextEditorSelection.FieldObject");
        internal static int afej(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afei(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afeg(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afef(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afee(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afed(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static bool afec(global::AcDbTextEditorSelection* a0) => false;
        internal static bool afeb(global::AcDbTextEditorSelection* a0) => false;
        internal static bool afgw(global::AcDbTextEditorSelection* a0, global::Charset a1) => false;
        internal static int afdj(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afdi(global::AcDbTextEditorSelection* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static global::Charset afie(global::AcDbTextEditorSelectionBase* a0) => G.Get<global::Charset>(G.St(a0), "TextEditorSelectionbase.Language");
        internal static int afid(global::AcDbTextEditorSelectionBase* a0, global::Charset a1) => G.Set(G.St(a0), "TextEditorSelectionbase.Language", a1);
        internal static bool afic(global::AcDbTextEditorSelectionBase* a0) => G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Bold");
        internal static int afib(global::AcDbTextEditorSelectionBase* a0) => G.Set(G.St(a0), "TextEditorSelectionbase.Bold", !G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Bold"));
        internal static bool afia(global::AcDbTextEditorSelectionBase* a0) => G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Italic");
        internal static int afhz(global::AcDbTextEditorSelectionBase* a0) => G.Set(G.St(a0), "TextEditorSelectionbase.Italic", !G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Italic"));
        internal static double afhy(global::AcDbTextEditorSelectionBase* a0) => G.Get<double>(G.St(a0), "TextEditorSelectionbase.Height");
        internal static int afhx(global::AcDbTextEditorSelectionBase* a0, double a1) => G.Set(G.St(a0), "TextEditorSelectionbase.Height", a1);
        internal static int afcz(global::AcDbTextEditorSelectionBase* a0, global::AcCmColor* a1) => G.Set(G.St(a0), "TextEditorSelectionbase.Color", G.Snap(a1));
        internal static bool afhw(global::AcDbTextEditorSelectionBase* a0) => G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Underline");
        internal static int afhv(global::AcDbTextEditorSelectionBase* a0) => G.Set(G.St(a0), "TextEditorSelectionbase.Underline", !G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Underline"));
        internal static bool afhu(global::AcDbTextEditorSelectionBase* a0) => G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Overline");
        internal static int afht(global::AcDbTextEditorSelectionBase* a0) => G.Set(G.St(a0), "TextEditorSelectionbase.Overline", !G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Overline"));
        internal static bool afhs(global::AcDbTextEditorSelectionBase* a0) => G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Strikethrough");
        internal static int afhr(global::AcDbTextEditorSelectionBase* a0) => G.Set(G.St(a0), "TextEditorSelectionbase.Strikethrough", !G.Get<bool>(G.St(a0), "TextEditorSelectionbase.Strikethrough"));
        internal static double afhq(global::AcDbTextEditorSelectionBase* a0) => G.Get<double>(G.St(a0), "TextEditorSelectionbase.ObliqueAngle");
        internal static int afhp(global::AcDbTextEditorSelectionBase* a0, double a1) => G.Set(G.St(a0), "TextEditorSelectionbase.ObliqueAngle", a1);
        internal static double afho(global::AcDbTextEditorSelectionBase* a0) => G.Get<double>(G.St(a0), "TextEditorSelectionbase.TrackingFactor");
        internal static int afhn(global::AcDbTextEditorSelectionBase* a0, double a1) => G.Set(G.St(a0), "TextEditorSelectionbase.TrackingFactor", a1);
        internal static double afhm(global::AcDbTextEditorSelectionBase* a0) => G.Get<double>(G.St(a0), "TextEditorSelectionbase.WidthScale");
        internal static int afhl(global::AcDbTextEditorSelectionBase* a0, double a1) => G.Set(G.St(a0), "TextEditorSelectionbase.WidthScale", a1);
        internal static global::AcDbTextEditorSelectionBase.FlowAlign afhk(global::AcDbTextEditorSelectionBase* a0) => G.Get<global::AcDbTextEditorSelectionBase.FlowAlign>(G.St(a0), "TextEditorSelectionbase.FlowAlignment");
        internal static int afhj(global::AcDbTextEditorSelectionBase* a0, global::AcDbTextEditorSelectionBase.FlowAlign a1) => G.Set(G.St(a0), "TextEditorSelectionbase.FlowAlignment", a1);
        internal static double afhi() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MinObliqueAngle");
        internal static double afhh() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MaxObliqueAngle");
        internal static double afhg() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MinTrackingFactor");
        internal static double afhf() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MaxTrackingFactor");
        internal static double afhe() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MinWidthScale");
        internal static double afhd() => G.Get<double>(G.Globals, "TextEditorSelectionbase.MaxWidthScale");
        internal static int afcv(global::AcDbTextEditorSelectionBase* a0, char a1, global::Charset a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afcs(global::AcDbTextEditorSelectionBase* a0, char a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int afcr(global::AcDbTextEditorSelectionBase* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static double afhc() => G.Get<double>(G.Globals, "TextEditorStack.MinStackScale");
        internal static double afhb() => G.Get<double>(G.Globals, "TextEditorStack.MaxStackScale");
        internal static double afgs() => G.Get<double>(G.Globals, "TextEditorWipeout.MinBackgroundScaleFactor");
        internal static double afgr() => G.Get<double>(G.Globals, "TextEditorWipeout.MaxBackgroundScaleFactor");
        internal static bool afgq(global::AcDbTextEditorWipeout* a0) => G.Get<bool>(G.St(a0), "TextEditorWipeout.BackgroundFillEnabled");
        internal static int afgp(global::AcDbTextEditorWipeout* a0, bool a1) => G.Set(G.St(a0), "TextEditorWipeout.BackgroundFillEnabled", a1);
        internal static bool afgo(global::AcDbTextEditorWipeout* a0) => G.Get<bool>(G.St(a0), "TextEditorWipeout.UseBackgroundColor");
        internal static int afgn(global::AcDbTextEditorWipeout* a0, bool a1) => G.Set(G.St(a0), "TextEditorWipeout.UseBackgroundColor", a1);
        internal static double afgm(global::AcDbTextEditorWipeout* a0) => G.Get<double>(G.St(a0), "TextEditorWipeout.BackgroundScaleFactor");
        internal static int afgl(global::AcDbTextEditorWipeout* a0, double a1) => G.Set(G.St(a0), "TextEditorWipeout.BackgroundScaleFactor", a1);
        internal static int spv(global::AcMgTransformOverrule* a0, global::AcDbEntity* a1, global::AcDbVoidPtrArray* a2) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static bool spw(global::AcMgTransformOverrule* a0, global::AcDbEntity* a1) => false;
        internal static bool spx(global::AcMgTransformOverrule* a0, global::AcDbEntity* a1) => false;
        internal static void vtj(global::ade* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("TransformOverrule.IdFilter", a1), a2); }
        internal static global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility sso(global::AcMgVisibilityOverrule* a0, global::AcDbEntity* a1) => default(global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility);
        internal static int ssp(global::AcMgVisibilityOverrule* a0, global::AcDbEntity* a1, global::Autodesk.AutoCAD.DatabaseServices.AcDb.Visibility a2, bool a3) => G.Set(G.St(a0), G.K("VisibilityOverrule.Visibility", (global::System.IntPtr)a1, a2), a3);
        internal static void vss(global::act* a0, global::Autodesk.AutoCAD.Runtime.OverruleFilter.Type a1, global::Autodesk.AutoCAD.DatabaseServices.ObjectId[] a2) { G.Set(G.St(a0), G.K("VisibilityOverrule.IdFilter", a1), a2); }
        internal static bool afwr(global::AcDbWipeout* a0) => G.Get<bool>(G.St(a0), "Wipeout.HasFrame");
    }
}
