// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points on the opaque native structs that DatabaseServices names (AcDbXxx, their nested enums, static and ptr-> methods).
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

internal unsafe partial struct Ac3PointAngleConstraint { }
internal unsafe partial struct AcArrayAcDbDynBlockReferenceProperty { }
internal unsafe partial struct AcAssocEntity2dCallbackTranslator { }
internal unsafe partial struct AcAssocEntityCallbackTranslator { }
internal unsafe partial struct AcAssocEvaluationCallbackTranslator { }
internal unsafe partial struct AcAssocVariableCallbackTranslator { }
internal unsafe partial struct AcAutoConstrainEvaluationCallback { }
internal unsafe partial struct AcCenterPointConstraint { }
internal unsafe partial struct AcCmColor { }
internal unsafe partial struct AcCmTransparency { }
internal unsafe partial struct AcColinearConstraint { }
internal unsafe partial struct AcCompositeConstraint { }
internal unsafe partial struct AcConcentricConstraint { }
internal unsafe partial struct AcConstrained2PointsConstructionLine { }
internal unsafe partial struct AcConstrainedArc { }
internal unsafe partial struct AcConstrainedBoundedEllipse { }
internal unsafe partial struct AcConstrainedCircle { }
internal unsafe partial struct AcConstrainedConstructionLine { }
internal unsafe partial struct AcConstrainedCurve { }
internal unsafe partial struct AcConstrainedDatumLine { }
internal unsafe partial struct AcConstrainedEllipse { }
internal unsafe partial struct AcConstrainedGeometry { }
internal unsafe partial struct AcConstrainedLine { }
internal unsafe partial struct AcConstrainedPoint { }
internal unsafe partial struct AcConstraintGroupNode { }
internal unsafe partial struct AcDb2LineAngularDimension { }
internal unsafe partial struct AcDb2dPolyline { }
internal unsafe partial struct AcDb2dVertex { }
internal unsafe partial struct AcDb3PointAngularDimension { }
internal unsafe partial struct AcDb3dPolyline { }
internal unsafe partial struct AcDb3dPolylineVertex { }
internal unsafe partial struct AcDb3dProfile { }
internal unsafe partial struct AcDb3dSolid { }
internal unsafe partial struct AcDbAbstractViewTableRecord { }
public unsafe partial struct AcDbActionsToEvaluateCallback { }
internal unsafe partial struct AcDbAlignedDimension { }
internal unsafe partial struct AcDbAnnotationScale { }
internal unsafe partial struct AcDbArcDimension { }
internal unsafe partial struct AcDbAssoc2dConstraintCallback { }
internal unsafe partial struct AcDbAssocAction { }
internal unsafe partial struct AcDbAssocActionBody { }
internal unsafe partial struct AcDbAssocActionParam { }
internal unsafe partial struct AcDbAssocArrayParameters { }
internal unsafe partial struct AcDbAssocAsmBodyActionParam { }
internal unsafe partial struct AcDbAssocBlendSurfaceActionBody { }
internal unsafe partial struct AcDbAssocCompoundActionParam { }
internal unsafe partial struct AcDbAssocDependency { }
internal unsafe partial struct AcDbAssocDependencyBody { }
internal unsafe partial struct AcDbAssocDimDependencyBody { }
internal unsafe partial struct AcDbAssocDimDependencyBodyBase { }
internal unsafe partial struct AcDbAssocEdgeActionParam { }
internal unsafe partial struct AcDbAssocEvaluationCallback { }
internal unsafe partial struct AcDbAssocExtendSurfaceActionBody { }
internal unsafe partial struct AcDbAssocExtrudedSurfaceActionBody { }
internal unsafe partial struct AcDbAssocFaceActionParam { }
internal unsafe partial struct AcDbAssocGeomDependency { }
internal unsafe partial struct AcDbAssocLoftedSurfaceActionBody { }
internal unsafe partial struct AcDbAssocManager { }
internal unsafe partial struct AcDbAssocNetwork { }
internal unsafe partial struct AcDbAssocNetworkSurfaceActionBody { }
internal unsafe partial struct AcDbAssocOffsetSurfaceActionBody { }
internal unsafe partial struct AcDbAssocParamBasedActionBody { }
internal unsafe partial struct AcDbAssocPatchSurfaceActionBody { }
internal unsafe partial struct AcDbAssocPathActionParam { }
internal unsafe partial struct AcDbAssocPathBasedSurfaceActionBody { }
internal unsafe partial struct AcDbAssocPersSubentId { }
internal unsafe partial struct AcDbAssocPersSubentIdPE { }
internal unsafe partial struct AcDbAssocPlaneSurfaceActionBody { }
internal unsafe partial struct AcDbAssocRevolvedSurfaceActionBody { }
internal unsafe partial struct AcDbAssocSimplePersSubentId { }
internal unsafe partial struct AcDbAssocSingleEdgePersSubentId { }
internal enum AcDbAssocStatus {  }
internal unsafe partial struct AcDbAssocSurfaceActionBody { }
internal unsafe partial struct AcDbAssocSweptSurfaceActionBody { }
internal unsafe partial struct AcDbAssocTrimSurfaceActionBody { }
internal unsafe partial struct AcDbAssocValueProviderPE { }
internal unsafe partial struct AcDbAssocVariable { }
public unsafe partial struct AcDbAssocVariableCallback { }
internal unsafe partial struct AcDbAssocVertexActionParam { }
internal unsafe partial struct AcDbBackground { }
internal unsafe partial struct AcDbBody { }
internal unsafe partial struct AcDbCompoundObjectId { }
internal unsafe partial struct AcDbDataAdapter { }
internal unsafe partial struct AcDbDataAdapterManager { }
internal unsafe partial struct AcDbDataAdapterProvider { }
internal unsafe partial struct AcDbDataCell { }
internal unsafe partial struct AcDbDataColumn { }
internal unsafe partial struct AcDbDataLink { }
internal unsafe partial struct AcDbDataTable { }
internal unsafe partial struct AcDbDgnUnderlayItem { }
internal unsafe partial struct AcDbDictionaryWithDefault { }
internal unsafe partial struct AcDbDimStyleTableRecord { }
internal unsafe partial struct AcDbDimensionStyleOverrule { }
internal unsafe partial struct AcDbEdgeRef { }
internal unsafe partial struct AcDbEvalVariant { }
internal unsafe partial struct AcDbExtents { }
internal unsafe partial struct AcDbExtrudedSurface { }
internal unsafe partial struct AcDbFaceRef { }
internal unsafe partial struct AcDbFilter { }
internal unsafe partial struct AcDbFilteredBlockIterator { }
internal unsafe partial struct AcDbFormattedTableData { }
internal unsafe partial struct AcDbGeoCoordinateSystem { }
internal unsafe partial struct AcDbGeoCoordinateSystemCategory { }
internal unsafe partial struct AcDbGeoCoordinateSystemTransformer { }
internal unsafe partial struct AcDbGeomRef { }
internal unsafe partial struct AcDbGeometryOverrule { }
internal unsafe partial struct AcDbGraphNode { }
internal unsafe partial struct AcDbGripOverrule { }
internal unsafe partial struct AcDbGroundPlaneBackground { }
internal unsafe partial struct AcDbHighlightOverrule { }
internal unsafe partial struct AcDbHighlightStateOverrule { }
internal unsafe partial struct AcDbHyperlink { }
internal unsafe partial struct AcDbIBLBackground { }
internal unsafe partial struct AcDbImage { }
internal unsafe partial struct AcDbIndex { }
internal unsafe partial struct AcDbIndexUpdateData { }
internal unsafe partial struct AcDbInterferencePE { }
internal unsafe partial struct AcDbLayerFilter { }
internal unsafe partial struct AcDbLinkedData { }
internal unsafe partial struct AcDbLinkedTableData { }
internal unsafe partial struct AcDbLoftedSurface { }
internal unsafe partial struct AcDbMPolygon { }
internal unsafe partial struct AcDbMPolygonNode { }
internal unsafe partial struct AcDbMTextFragment { }
internal unsafe partial struct AcDbMatchProperties { }
internal unsafe partial struct AcDbMaterial { }
internal unsafe partial struct AcDbMline { }
internal unsafe partial struct AcDbMultiModesGripPE { }
internal unsafe partial struct AcDbObjectContext { }
internal unsafe partial struct AcDbObjectContextCollection { }
internal unsafe partial struct AcDbObjectContextCollectionIterator { }
internal unsafe partial struct AcDbObjectContextManager { }
internal unsafe partial struct AcDbObjectId { }
internal unsafe partial struct AcDbObjectIdArray { }
internal unsafe partial struct AcDbObjectIdGraphNode { }
internal unsafe partial struct AcDbObjectIterator { }
internal unsafe partial struct AcDbObjectOverrule { }
internal unsafe partial struct AcDbObjectReactor { }
internal unsafe partial struct AcDbOrdinateDimension { }
internal unsafe partial struct AcDbOsnapOverrule { }
internal unsafe partial struct AcDbParameterValueSet { }
internal unsafe partial struct AcDbParameterValueSetIncrement { }
internal unsafe partial struct AcDbParameterValueSetList { }
internal unsafe partial struct AcDbParameterValueSetMinMax { }
internal unsafe partial struct AcDbPathRef { }
internal unsafe partial struct AcDbPlaneSurface { }
internal unsafe partial struct AcDbPlotSettingsValidator { }
internal unsafe partial struct AcDbPointCloud { }
internal unsafe partial struct AcDbPointCloudColorMap { }
internal unsafe partial struct AcDbPolyFaceMeshVertex { }
internal unsafe partial struct AcDbPropertiesOverrule { }
internal unsafe partial struct AcDbProxyEntity { }
internal unsafe partial struct AcDbProxyObject { }
internal unsafe partial struct AcDbRadialDimension { }
internal unsafe partial struct AcDbRadialDimensionLarge { }
internal unsafe partial struct AcDbRasterImage { }
internal unsafe partial struct AcDbRay { }
internal unsafe partial struct AcDbRegion { }
internal unsafe partial struct AcDbRenderEnvironment { }
internal unsafe partial struct AcDbRenderSettings { }
internal unsafe partial struct AcDbRevolveOptions { }
internal unsafe partial struct AcDbRevolvedSurface { }
internal unsafe partial struct AcDbRotatedDimension { }
internal unsafe partial struct AcDbSectionManager { }
internal unsafe partial struct AcDbSectionManagerIterator { }
internal unsafe partial struct AcDbSkyBackground { }
internal unsafe partial struct AcDbSolidBackground { }
internal unsafe partial struct AcDbSpatialFilter { }
internal unsafe partial struct AcDbSubentityOverrule { }
internal unsafe partial struct AcDbSweptSurface { }
internal unsafe partial struct AcDbTable { }
internal unsafe partial struct AcDbTableContent { }
internal unsafe partial struct AcDbTableTemplate { }
internal unsafe partial struct AcDbTextEditorColumn { }
internal unsafe partial struct AcDbTextEditorColumns { }
internal unsafe partial struct AcDbTextEditorCursor { }
internal unsafe partial struct AcDbTextEditorLocation { }
internal unsafe partial struct AcDbTextEditorSelection { }
internal unsafe partial struct AcDbTextEditorWipeout { }
internal unsafe partial struct AcDbTransformOverrule { }
internal unsafe partial struct AcDbUCSTableRecord { }
internal unsafe partial struct AcDbUnderlayDefinition { }
internal unsafe partial struct AcDbUnderlayFile { }
internal unsafe partial struct AcDbUnderlayHost { }
internal unsafe partial struct AcDbUnderlayItem { }
internal unsafe partial struct AcDbUnderlayReference { }
internal unsafe partial struct AcDbVertex { }
internal unsafe partial struct AcDbVertexRef { }
internal unsafe partial struct AcDbViewRepBlockReference { }
internal unsafe partial struct AcDbViewTableRecord { }
internal unsafe partial struct AcDbViewportTableRecord { }
internal unsafe partial struct AcDbVisibilityOverrule { }
internal unsafe partial struct AcDbWipeout { }
internal unsafe partial struct AcDbXline { }
internal unsafe partial struct AcEqualCurvatureConstraint { }
internal unsafe partial struct AcEqualDistanceConstraint { }
internal unsafe partial struct AcEqualHelpParameterConstraint { }
internal unsafe partial struct AcEqualLengthConstraint { }
internal unsafe partial struct AcEqualRadiusConstraint { }
internal unsafe partial struct AcExplicitConstraint { }
internal unsafe partial struct AcFixedConstraint { }
internal unsafe partial struct AcG2SmoothConstraint { }
internal unsafe partial struct AcHorizontalConstraint { }
internal unsafe partial struct AcMgAssocActionBody { }
internal unsafe partial struct AcMgAssocDependencyBody { }
internal unsafe partial struct AcMgAssocDimDependencyBodyBase { }
internal unsafe partial struct AcMgDimensionStyleOverrule { }
internal unsafe partial struct AcMgGeometryOverrule { }
internal unsafe partial struct AcMgGripOverrule { }
internal unsafe partial struct AcMgIBLBackgroundTraits { }
internal unsafe partial struct AcMgObjectOverrule { }
internal unsafe partial struct AcMgObjectReactor { }
internal unsafe partial struct AcMgOsnapMode { }
internal unsafe partial struct AcMgOsnapOverrule { }
internal unsafe partial struct AcMgPropertiesOverrule { }
internal unsafe partial struct AcMgRapidRTRenderSettingsTraits { }
internal unsafe partial struct AcMgTransformOverrule { }
internal unsafe partial struct AcMgVisibilityOverrule { }
internal unsafe partial struct AcMidPointConstraint { }
internal unsafe partial struct AcNormalConstraint { }
internal unsafe partial struct AcParallelConstraint { }
internal unsafe partial struct AcPerpendicularConstraint { }
internal unsafe partial struct AcPointCoincidenceConstraint { }
internal unsafe partial struct AcPointCurveConstraint { }
internal unsafe partial struct AcRxClass { }
internal unsafe partial struct AcSymmetricConstraint { }
internal unsafe partial struct AcTangentConstraint { }
internal unsafe partial struct AcVerticalConstraint { }
internal unsafe partial struct ActionsToEvaluateCallbackTranslator { }
internal unsafe partial struct AssocActionBodyNative { }
internal unsafe partial struct AssocActionBodyRef { }
internal unsafe partial struct AssocDependencyBodyNative { }
internal unsafe partial struct AssocDependencyBodyRef { }
internal unsafe partial struct AssocDimDependencyBodyBaseNative { }
internal unsafe partial struct AssocDimDependencyBodyBaseRef { }
internal enum Charset {  }
internal unsafe partial struct DoubleCollectionRef { }
internal unsafe partial struct GripDataPtrArray { }
internal unsafe partial struct GripOverruleNative { }
internal unsafe partial struct IBLBackgroundTraitsNative { }
internal unsafe partial struct IBLBackgroundTraitsRef { }
internal unsafe partial struct IntArray { }
internal unsafe partial struct LayoutManagerReactorImpl { }
public unsafe partial struct NativeDoubleArray { }
public unsafe partial struct NativePoint2dArray { }
internal unsafe partial struct ObjectSnapContext_Params { }
internal unsafe partial struct ObjectSnapInfo_Params { }
internal unsafe partial struct Point3dArray { }
internal unsafe partial struct PointCloudExtractionCallbackRef { }
internal unsafe partial struct RapidRTRenderSettingsTraitsNative { }
internal unsafe partial struct RapidRTRenderSettingsTraitsRef { }
internal unsafe partial struct UnmanagedPointCloudColorSchemeCollectionReactor { }
internal unsafe partial struct VoidPtrArray { }
internal unsafe partial struct _GUID { }
internal unsafe partial struct __clr_placement_new_t { }
internal unsafe partial struct aco { }
internal unsafe partial struct acq { }
internal unsafe partial struct act { }
internal unsafe partial struct acv { }
internal unsafe partial struct acx { }
internal unsafe partial struct acz { }
internal unsafe partial struct adb { }
internal unsafe partial struct ade { }
internal unsafe partial struct adg { }
internal unsafe partial struct adi { }
internal unsafe partial struct alq { }
internal unsafe partial struct alx { }
internal unsafe partial struct aoz { }

internal unsafe partial struct AcAngleConstraint
{
    public enum SectorType {  }
}

internal unsafe partial struct AcDbAssoc2dConstraintGroup
{
    public enum SolutionStatus {  }
}

internal unsafe partial struct AcDbBlendOptions
{
    public enum DriveModeType {  }
}

internal unsafe partial struct AcDbBlockTableRecordIterator
{
    internal void step(bool a1, bool a2) { fixed (global::AcDbBlockTableRecordIterator* a0 = &this) { G.Step(a0); } }
    internal bool done() { fixed (global::AcDbBlockTableRecordIterator* a0 = &this) { return G.Done(a0); } }
    internal void start(bool a1, bool a2) { fixed (global::AcDbBlockTableRecordIterator* a0 = &this) { G.Start(a0); } }
}

unsafe partial struct AcDbDataCellArray
{
    internal static void setAt(global::AcDbDataCellArray* a0, int a1, global::AcDbDataCell* a2) { }
    internal static void removeAt(global::AcDbDataCellArray* a0, int a1) { G.Items(a0).RemoveAt((int)a1); }
    internal static void setLogicalLength(global::AcDbDataCellArray* a0, int a1) { G.SetLength(a0, (int)a1); }
    internal static int find(global::AcDbDataCellArray* a0, global::AcDbDataCell* a1, int a2) => G.Items(a0).IndexOf((global::System.IntPtr)a1, (int)a2);
    internal static void insertAt(global::AcDbDataCellArray* a0, int a1, global::AcDbDataCell* a2) { G.Items(a0).Insert((int)a1, (global::System.IntPtr)a2); }
    internal static int length(global::AcDbDataCellArray* a0) => (int)G.Items(a0).Count;
    internal static void append(global::AcDbDataCellArray* a0, global::AcDbDataCell* a1) { G.Items(a0).Add((global::System.IntPtr)a1); }
}

internal unsafe partial struct AcDbDetailViewStyle
{
    public enum IdentifierPlacement {  }
    public enum ModelEdge {  }
}

internal unsafe partial struct AcDbDimension
{
    public enum CenterMarkType {  }
}

internal unsafe partial struct AcDbField
{
    public enum EvalOption {  }
    public enum FilingOption {  }
    public enum State {  }
}

internal unsafe partial struct AcDbGeoData
{
    public enum ScaleEstimationMethod {  }
    public enum TypeOfCoordinates {  }
}

internal unsafe partial struct AcDbGraph
{
    internal static void* rootNode(global::AcDbGraph* a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "XrefGraph.HostDrawing");
}

internal unsafe partial struct AcDbHatch
{
    public enum HatchEdgeType { CircularArc = 2, EllipticArc = 0, Line = 1, Spline = 4 }
}

internal unsafe partial struct AcDbHomeView
{
    internal static void* eye(global::AcDbHomeView* a0) => (void*)G.Buf(G.St(a0), "DbHomeView.Eye", G.Get<global::Autodesk.AutoCAD.Geometry.Point3d>(G.St(a0), "DbHomeView.Eye"));
    internal static void* center(global::AcDbHomeView* a0) => (void*)G.Buf(G.St(a0), "DbHomeView.Center", G.Get<global::Autodesk.AutoCAD.Geometry.Point3d>(G.St(a0), "DbHomeView.Center"));
    internal static void* up(global::AcDbHomeView* a0) => (void*)G.Buf(G.St(a0), "DbHomeView.Up", G.Get<global::Autodesk.AutoCAD.Geometry.Vector3d>(G.St(a0), "DbHomeView.Up"));
    internal static double width(global::AcDbHomeView* a0) => G.Get<double>(G.St(a0), "DbHomeView.Width");
    internal static void setWidth(global::AcDbHomeView* a0, double a1) { G.Set(G.St(a0), "DbHomeView.Width", a1); }
    internal static double height(global::AcDbHomeView* a0) => G.Get<double>(G.St(a0), "DbHomeView.Height");
    internal static void setHeight(global::AcDbHomeView* a0, double a1) { G.Set(G.St(a0), "DbHomeView.Height", a1); }
    internal static bool perspective(global::AcDbHomeView* a0) => G.Get<bool>(G.St(a0), "DbHomeView.Perspective");
    internal static void setPerspective(global::AcDbHomeView* a0, bool a1) { G.Set(G.St(a0), "DbHomeView.Perspective", a1); }
    internal static void toggleDefaultSettings(global::AcDbHomeView* a0) { }
    internal static bool isEqual(global::AcDbHomeView* a0, global::AcDbHomeView* a1) => G.Same(a0, a1);
}

internal unsafe partial struct AcDbLayoutManager
{
    internal static global::LayoutManagerReactorImpl* CreateReactorImpl() => (global::LayoutManagerReactorImpl*)G.New("LayoutManagerReactorImpl");
}

internal unsafe partial struct AcDbLeader
{
    public enum AnnoType {  }
}

internal unsafe partial struct AcDbLoftOptions
{
    public enum NormalOption {  }
}

internal unsafe partial struct AcDbMLeaderStyle
{
    public enum BlockConnectionType {  }
    public enum ContentType {  }
    public enum DrawLeaderOrderType {  }
    public enum DrawMLeaderOrderType {  }
    public enum LeaderDirectionType {  }
    public enum LeaderType {  }
    public enum SegmentAngleType {  }
    public enum TextAlignmentType {  }
    public enum TextAngleType {  }
    public enum TextAttachmentDirection {  }
    public enum TextAttachmentType {  }
}

internal unsafe partial struct AcDbMPolygonCrossing
{
    internal int loopIndex() { fixed (global::AcDbMPolygonCrossing* a0 = &this) { return G.Get<int>(G.St(a0), "MPolygonCrossing.LoopIndex"); } }
    internal void setLoopIndex(int a1) { fixed (global::AcDbMPolygonCrossing* a0 = &this) { G.Set(G.St(a0), "MPolygonCrossing.LoopIndex", a1); } }
    internal int edgeIndex() { fixed (global::AcDbMPolygonCrossing* a0 = &this) { return G.Get<int>(G.St(a0), "MPolygonCrossing.EdgeIndex"); } }
    internal void setEdgeIndex(int a1) { fixed (global::AcDbMPolygonCrossing* a0 = &this) { G.Set(G.St(a0), "MPolygonCrossing.EdgeIndex", a1); } }
    internal void DTOR() { fixed (global::AcDbMPolygonCrossing* a0 = &this) { } }
}

internal unsafe partial struct AcDbMPolygonCrossingArray
{
    internal int length() { fixed (global::AcDbMPolygonCrossingArray* a0 = &this) { return (int)G.Items(a0).Count; } }
}

internal unsafe partial struct AcDbModelDocViewStyle
{
    public enum AttachmentPoint {  }
    public enum TextAlignment {  }
}

internal unsafe partial struct AcDbObjectIdGraph
{
    internal static int addNode(global::AcDbObjectIdGraph* a0, global::AcDbObjectIdGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int delNode(global::AcDbObjectIdGraph* a0, global::AcDbObjectIdGraphNode* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
}

internal unsafe partial struct AcDbPolyline
{
    public enum SegType {  }
}

internal unsafe partial struct AcDbRapidRTRenderSettings
{
    public enum RenderTarget {  }
}

internal unsafe partial struct AcDbRenderGlobal
{
    public enum Destination {  }
    public enum Procedure {  }
}

internal unsafe partial struct AcDbSection
{
    public enum Height {  }
    public enum State {  }
}

internal unsafe partial struct AcDbSectionSettings
{
    public enum Generation {  }
    public enum Geometry {  }
    public enum SectionType {  }
}

internal unsafe partial struct AcDbSectionViewStyle
{
    public enum ArrowDirection {  }
    public enum IdentifierPosition {  }
}

internal unsafe partial struct AcDbSurface
{
    public enum WireframeType {  }
}

internal unsafe partial struct AcDbSurfaceTrimInfo
{
    public enum TrimRelation {  }
}

internal unsafe partial struct AcDbSweepOptions
{
    public enum AlignOption {  }
}

unsafe partial struct AcDbSymbolTableIterator
{
    internal void step(bool a1, bool a2) { fixed (global::AcDbSymbolTableIterator* a0 = &this) { G.Step(a0); } }
    internal bool done() { fixed (global::AcDbSymbolTableIterator* a0 = &this) { return G.Done(a0); } }
    internal void start(bool a1, bool a2) { fixed (global::AcDbSymbolTableIterator* a0 = &this) { G.Start(a0); } }
}

internal unsafe partial struct AcDbTextEditorSelectionBase
{
    public enum FlowAlign {  }
}

internal unsafe partial struct AcDbViewport
{
    public enum ShadePlotType {  }
    public enum StandardScaleType {  }
}

internal unsafe partial struct AcDbXrefGraph
{
    internal static void* xrefNode(global::AcDbXrefGraph* a0, global::AcDbDatabase* a1) => (void*)G.Get<global::System.IntPtr>(G.St(a0), G.K("XrefGraph.XrefNode", (global::System.IntPtr)a1));
    internal static bool markUnresolvedTrees(global::AcDbXrefGraph* a0) => false;
}

internal unsafe partial struct AcDbXrefGraphNode
{
    internal static bool isNested(global::AcDbXrefGraphNode* a0) => G.Get<bool>(G.St(a0), "XrefGraphNode.IsNested");
}

internal unsafe partial struct AcDistanceConstraint
{
    public enum DirectionType {  }
}

internal unsafe partial struct AcGeomConstraint
{
    public struct GeomConstraintType {  }
}

internal unsafe partial struct AcRadiusDiameterConstraint
{
    public enum RadiusDiameterConstrType {  }
}

internal unsafe partial struct AcUnderlayLayer
{
    public enum State {  }
}

internal unsafe partial struct AcValue
{
    public enum DataType {  }
    public enum UnitType {  }
}

internal unsafe partial struct ToNonConstAcGeDoubleArray
{
    public struct Imp {  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{

    internal unsafe partial struct AcDb
    {
        public enum CellContentLayout {  }
        public enum CellContentType {  }
        public enum CellMargin {  }
        public enum CellProperty {  }
        public enum CellState {  }
        public enum GridLineStyle {  }
        public enum GridLineType { BOTTOM = 0, HORZ_INNER = 1, LEFT = 2, RIGHT = 3, TOP = 4, VERT_INNER = 5 }
        public enum GridProperty {  }
        public enum GripStat {  }
        public enum Intersect {  }
        public enum LineSpacingStyle {  }
        public enum LineWeight { kLnWt000 = 0 }
        public enum OpenMode {  }
        public enum OrthographicView {  }
        public enum OsnapMode {  }
        public enum PlotStyleNameType { kPlotStyleNameByLayer = 0 }
        public enum Poly2dType {  }
        public enum Poly3dType {  }
        public enum RowType {  }
        public enum TableIteratorOption {  }
        public enum TextHorzMode {  }
        public enum TextVertMode {  }
        public enum UnitsValue {  }
        public enum UpdateDirection {  }
        public enum UpdateOption {  }
        public enum Vertex2dType {  }
        public enum Vertex3dType {  }
        public enum Visibility { kInvisible = 1, kVisible = 0 }
    }

    internal unsafe partial struct AcDbMText
    {
        public enum AttachmentPoint {  }
        public enum ColumnType {  }
        public enum FlowDirection {  }
    }

    internal unsafe partial struct AcDbMentalRayRenderSettings
    {
        public enum ShadowSamplingMultiplier {  }
        internal static int SetSampling(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1, int a2) { G.Set(G.St(a0), "MentalRayRenderSettings.Sampling" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.Sampling" + "#1", a2); return 0; }
        internal static int SetSamplingFilter(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrFilter a1, double a2, double a3) { G.Set(G.St(a0), "MentalRayRenderSettings.SamplingFilter" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.SamplingFilter" + "#1", a2); G.Set(G.St(a0), "MentalRayRenderSettings.SamplingFilter" + "#2", a3); return 0; }
        internal static int SetSamplingContrastColor(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, float a1, float a2, float a3, float a4) { G.Set(G.St(a0), "MentalRayRenderSettings.SamplingContrastColor" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.SamplingContrastColor" + "#1", a2); G.Set(G.St(a0), "MentalRayRenderSettings.SamplingContrastColor" + "#2", a3); G.Set(G.St(a0), "MentalRayRenderSettings.SamplingContrastColor" + "#3", a4); return 0; }
        internal static int GetShadowMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.ShadowMode");
        internal static void SetShadowMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrShadowMode a1) { G.Set(G.St(a0), "MentalRayRenderSettings.ShadowMode", a1); }
        internal static bool GetShadowMaps(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.ShadowMapsEnabled");
        internal static void SetShadowMaps(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.ShadowMapsEnabled", a1); }
        internal static bool GetRayTracing(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.RayTracingEnabled");
        internal static void SetRayTracing(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.RayTracingEnabled", a1); }
        internal static int SetRayTraceDepth(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1, int a2, int a3) { G.Set(G.St(a0), "MentalRayRenderSettings.RayTraceDepth" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.RayTraceDepth" + "#1", a2); G.Set(G.St(a0), "MentalRayRenderSettings.RayTraceDepth" + "#2", a3); return 0; }
        internal static bool GetGlobalIllumination(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.GlobalIlluminationEnabled");
        internal static void SetGlobalIllumination(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.GlobalIlluminationEnabled", a1); }
        internal static int GetGISampleCount(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.GISampleCount");
        internal static int SetGISampleCount(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1) => G.Set(G.St(a0), "MentalRayRenderSettings.GISampleCount", a1);
        internal static bool GetGISampleRadius(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.GISampleRadiusEnabled");
        internal static void SetGISampleRadius(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.GISampleRadiusEnabled", a1); }
        internal static double GetGISampleRadiusDistance(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<double>(G.St(a0), "MentalRayRenderSettings.GISampleRadius");
        internal static int SetGISampleRadiusDistance(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, double a1) => G.Set(G.St(a0), "MentalRayRenderSettings.GISampleRadius", a1);
        internal static int GetGIPhotonsPerLight(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.GIPhotonsPerLight");
        internal static int SetGIPhotonsPerLight(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1) => G.Set(G.St(a0), "MentalRayRenderSettings.GIPhotonsPerLight", a1);
        internal static int SetPhotonTraceDepth(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1, int a2, int a3) { G.Set(G.St(a0), "MentalRayRenderSettings.PhotonTraceDepth" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.PhotonTraceDepth" + "#1", a2); G.Set(G.St(a0), "MentalRayRenderSettings.PhotonTraceDepth" + "#2", a3); return 0; }
        internal static bool GetFinalGathering(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.FinalGatheringEnabled");
        internal static void SetFinalGathering(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.FinalGatheringEnabled", a1); }
        internal static int GetFGRayCount(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.FGRayCount");
        internal static int SetFGRayCount(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1) => G.Set(G.St(a0), "MentalRayRenderSettings.FGRayCount", a1);
        internal static void SetFGSampleRadiusState(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1, bool a2, bool a3) { G.Set(G.St(a0), "MentalRayRenderSettings.FGSampleRadiusState" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.FGSampleRadiusState" + "#1", a2); G.Set(G.St(a0), "MentalRayRenderSettings.FGSampleRadiusState" + "#2", a3); }
        internal static int SetFGSampleRadius(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, double a1, double a2) { G.Set(G.St(a0), "MentalRayRenderSettings.FGSampleRadius" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.FGSampleRadius" + "#1", a2); return 0; }
        internal static int GetDiagnosticMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.DiagnosticMode");
        internal static void SetDiagnosticMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrDiagnosticMode a1) { G.Set(G.St(a0), "MentalRayRenderSettings.DiagnosticMode", a1); }
        internal static int SetDiagnosticGridMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrDiagnosticGridMode a1, float a2) { G.Set(G.St(a0), "MentalRayRenderSettings.DiagnosticGridMode" + "#0", a1); G.Set(G.St(a0), "MentalRayRenderSettings.DiagnosticGridMode" + "#1", a2); return 0; }
        internal static int GetDiagnosticPhotonMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.DiagnosticPhotonMode");
        internal static void SetDiagnosticPhotonMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrDiagnosticPhotonMode a1) { G.Set(G.St(a0), "MentalRayRenderSettings.DiagnosticPhotonMode", a1); }
        internal static int GetDiagnosticBSPMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.DiagnosticBSPMode");
        internal static void SetDiagnosticBSPMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrDiagnosticBSPMode a1) { G.Set(G.St(a0), "MentalRayRenderSettings.DiagnosticBSPMode", a1); }
        internal static bool GetExportMI(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<bool>(G.St(a0), "MentalRayRenderSettings.ExportMIEnabled");
        internal static void SetExportMI(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, bool a1) { G.Set(G.St(a0), "MentalRayRenderSettings.ExportMIEnabled", a1); }
        internal static int GetTileSize(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.TileSize");
        internal static int SetTileSize(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1) => G.Set(G.St(a0), "MentalRayRenderSettings.TileSize", a1);
        internal static int GetTileOrder(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.TileOrder");
        internal static void SetTileOrder(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrTileOrder a1) { G.Set(G.St(a0), "MentalRayRenderSettings.TileOrder", a1); }
        internal static int GetMemoryLimit(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.MemoryLimit");
        internal static int SetMemoryLimit(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, int a1) => G.Set(G.St(a0), "MentalRayRenderSettings.MemoryLimit", a1);
        internal static float GetEnergyMultiplier(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<float>(G.St(a0), "MentalRayRenderSettings.EnergyMultiplier");
        internal static int SetEnergyMultiplier(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, float a1) => G.Set(G.St(a0), "MentalRayRenderSettings.EnergyMultiplier", a1);
        internal static int GetFinalGatheringMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.FinalGatheringMode");
        internal static void SetFinalGatheringMode(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.GraphicsInterface.AcGiMrFinalGatheringMode a1) { G.Set(G.St(a0), "MentalRayRenderSettings.FinalGatheringMode", a1); }
        internal static int GetShadowSamplingMultiplier(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<int>(G.St(a0), "MentalRayRenderSettings.ShadowSamplingMultiplier");
        internal static void SetShadowSamplingMultiplier(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings.ShadowSamplingMultiplier a1) { G.Set(G.St(a0), "MentalRayRenderSettings.ShadowSamplingMultiplier", a1); }
        internal static double GetLightLuminanceScale(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0) => G.Get<double>(G.St(a0), "MentalRayRenderSettings.LightLuminanceScale");
        internal static int SetLightLuminanceScale(global::Autodesk.AutoCAD.DatabaseServices.AcDbMentalRayRenderSettings* a0, double a1) => G.Set(G.St(a0), "MentalRayRenderSettings.LightLuminanceScale", a1);
    }

    internal unsafe partial struct AcDbTextEditorParagraph
    {
        public enum AlignmentType {  }
        public enum LineSpacingStyle {  }
        public enum NumberingType {  }
    }
}

namespace msclr
{

    internal unsafe partial struct interop
    {
        public struct details { public struct char_buffer {  } }
    }
}
