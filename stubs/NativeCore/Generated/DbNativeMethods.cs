// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of NativeMethods that DatabaseServices calls.
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

internal static unsafe partial class NativeMethods
{
    internal static global::AcDbUnderlayHost* acdbGetCurrentDwfHost() => (global::AcDbUnderlayHost*)G.Get<global::System.IntPtr>(G.Globals, "UnderlayHost.DwfHost");
    internal static global::AcDbUnderlayHost* acdbGetCurrentDgnHost() => (global::AcDbUnderlayHost*)G.Get<global::System.IntPtr>(G.Globals, "UnderlayHost.DgnHost");
    internal static global::AcDbUnderlayHost* acdbGetCurrentDgnDocHost() => (global::AcDbUnderlayHost*)G.Get<global::System.IntPtr>(G.Globals, "UnderlayHost.DgnDocHost");
    internal static global::AcDbUnderlayHost* acdbGetCurrentPdfHost() => (global::AcDbUnderlayHost*)G.Get<global::System.IntPtr>(G.Globals, "UnderlayHost.PdfHost");
    internal static int AssocManagerInitialize() => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static bool TextIsDefaultAlignment(global::AcDbText* a0) => G.Get<bool>(G.St(a0), "DBText.IsDefaultAlignment");
    internal static double TextGetThickness(global::AcDbText* a0) => G.Get<double>(G.St(a0), "DBText.Thickness");
    internal static int TextSetThickness(global::AcDbText* a0, double a1) => G.Set(G.St(a0), "DBText.Thickness", a1);
    internal static double TextGetOblique(global::AcDbText* a0) => G.Get<double>(G.St(a0), "DBText.Oblique");
    internal static int TextSetOblique(global::AcDbText* a0, double a1) => G.Set(G.St(a0), "DBText.Oblique", a1);
    internal static double TextGetRotation(global::AcDbText* a0) => G.Get<double>(G.St(a0), "DBText.Rotation");
    internal static int TextSetRotation(global::AcDbText* a0, double a1) => G.Set(G.St(a0), "DBText.Rotation", a1);
    internal static double TextGetHeight(global::AcDbText* a0) => G.Get<double>(G.St(a0), "DBText.Height");
    internal static int TextSetHeight(global::AcDbText* a0, double a1) => G.Set(G.St(a0), "DBText.Height", a1);
    internal static double TextGetWidthFactor(global::AcDbText* a0) => G.Get<double>(G.St(a0), "DBText.WidthFactor");
    internal static int TextSetWidthFactor(global::AcDbText* a0, double a1) => G.Set(G.St(a0), "DBText.WidthFactor", a1);
    internal static bool TextIsMirroredInX(global::AcDbText* a0) => G.Get<bool>(G.St(a0), "DBText.IsMirroredInX");
    internal static int TextSetMirroredInX(global::AcDbText* a0, bool a1) => G.Set(G.St(a0), "DBText.IsMirroredInX", a1);
    internal static bool TextIsMirroredInY(global::AcDbText* a0) => G.Get<bool>(G.St(a0), "DBText.IsMirroredInY");
    internal static int TextSetMirroredInY(global::AcDbText* a0, bool a1) => G.Set(G.St(a0), "DBText.IsMirroredInY", a1);
    internal static int TextGetHorizontalMode(global::AcDbText* a0) => G.Get<int>(G.St(a0), "DBText.HorizontalMode");
    internal static int TextSetHorizontalMode(global::AcDbText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.TextHorzMode a1) => G.Set(G.St(a0), "DBText.HorizontalMode", a1);
    internal static int TextGetVerticalMode(global::AcDbText* a0) => G.Get<int>(G.St(a0), "DBText.VerticalMode");
    internal static int TextSetVerticalMode(global::AcDbText* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.TextVertMode a1) => G.Set(G.St(a0), "DBText.VerticalMode", a1);
    internal static int TextCorrectSpelling(global::AcDbText* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int TextConvertFieldToText(global::AcDbText* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static global::AcDbDataAdapterManager* acdbGetDataAdapterManager() => (global::AcDbDataAdapterManager*)G.Singleton("AcDbDataAdapterManager");
    internal static int acdbAddAdapterProvider(global::AcDbDataAdapterManager* a0, global::AcDbDataAdapterProvider* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acdbRemoveAdapterProvider(global::AcDbDataAdapterManager* a0, global::AcDbDataAdapterProvider* a1) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
    internal static int acdbCountAdapterProviders(global::AcDbDataAdapterManager* a0) => G.Get<int>(G.St(a0), "DataAdapterManager.AdapterProviderCount");
    internal static void* acdbGetAdapterProvider(global::AcDbDataAdapterManager* a0, int a1) => (void*)G.Get<global::System.IntPtr>(G.St(a0), G.K("DataAdapterManager.AdapterProvider", a1));
    internal static int LayerFilterLayerCount(global::AcDbLayerFilter* a0) => G.Get<int>(G.St(a0), "LayerFilter.LayerCount");
    internal static bool SpatialFilterHasPerspectiveCamera(global::AcDbSpatialFilter* a0) => G.Get<bool>(G.St(a0), "SpatialFilter.HasPerspectiveCamera");
    internal static bool SpatialFilterIsInverted(global::AcDbSpatialFilter* a0) => G.Get<bool>(G.St(a0), "SpatialFilter.Inverted");
    internal static int SpatialFilterSetInverted(global::AcDbSpatialFilter* a0, bool a1) => G.Set(G.St(a0), "SpatialFilter.Inverted", a1);
    internal static global::Autodesk.AutoCAD.Geometry.Point3d SweepOptionsBasePoint(global::AcDbSweepOptions* a0) => G.Get<global::Autodesk.AutoCAD.Geometry.Point3d>(G.St(a0), "SweepOptions.BasePoint");
    internal static global::Autodesk.AutoCAD.Geometry.Matrix3d SweepOptionsSweepEntityTransform(global::AcDbSweepOptions* a0) => G.Get<global::Autodesk.AutoCAD.Geometry.Matrix3d>(G.St(a0), "SweepOptions.SweepEntityTransform");
    internal static global::Autodesk.AutoCAD.Geometry.Matrix3d SweepOptionsPathEntityTransform(global::AcDbSweepOptions* a0) => G.Get<global::Autodesk.AutoCAD.Geometry.Matrix3d>(G.St(a0), "SweepOptions.PathEntityTransform");
    internal static global::Autodesk.AutoCAD.Geometry.Point3d? BlendOptionsCoplanarPoint(global::AcDbBlendOptions* a0) => G.Get<global::Autodesk.AutoCAD.Geometry.Point3d?>(G.St(a0), "BlendOptions.CoplanarPoint");
    internal static global::Autodesk.AutoCAD.Geometry.Vector3d? BlendOptionsCoplanarDirection(global::AcDbBlendOptions* a0) => G.Get<global::Autodesk.AutoCAD.Geometry.Vector3d?>(G.St(a0), "BlendOptions.CoplanarDirection");
    internal static uint DrawableViewportDrawLogicalFlags(global::AcGiDrawable* a0, global::AcGiViewportDraw* a1) => unchecked((uint)(int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet);
}
