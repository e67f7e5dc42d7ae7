// Stand-in for the CAD host's native core (README, "Stand-ins"): generated entry points of the DatabaseServices Interop class (Interop.x / impl.x); it forwards the status checks to Runtime.Interop.
// Written by the stand-in generator from the call sites of the DatabaseServices folder; do not edit by hand:
// an entry point written by hand in stubs/NativeCore/*.cs replaces the generated one at the next run.
#pragma warning disable CS0108, CS0114, CS0626
using G = NativeCore.Gen;

namespace Autodesk.AutoCAD.DatabaseServices
{

    internal static unsafe partial class Interop
    {
        internal static int acdbAcDbViewTableRecord_getIsPaperspaceView(global::AcDbViewTableRecord* a0) => G.Get<int>(G.St(a0), "ViewTableRecord.IsPaperspaceView");
        internal static void acdbAcDbViewTableRecord_setIsPaperspaceView(global::AcDbViewTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewTableRecord.IsPaperspaceView", a1); }
        internal static int acdbAcDbViewTableRecord_getIsUcsAssociatedToView(global::AcDbViewTableRecord* a0) => G.Get<int>(G.St(a0), "ViewTableRecord.IsUcsAssociatedToView");
        internal static int acdbAcDbViewTableRecord_getViewAssociatedToViewport(global::AcDbViewTableRecord* a0) => G.Get<int>(G.St(a0), "ViewTableRecord.ViewAssociatedToViewport");
        internal static int acdbAcDbViewTableRecord_setViewAssociatedToViewport(global::AcDbViewTableRecord* a0, byte a1) => G.Set(G.St(a0), "ViewTableRecord.ViewAssociatedToViewport", a1);
        internal static void* acdbGetAnnotationScale(global::AcDbViewTableRecord* a0) => (void*)G.Get<global::System.IntPtr>(G.St(a0), "Viewport.AnnotationScale");
        internal static int acdbAcDbViewTableRecord_setAnnotationScale(global::AcDbViewTableRecord* a0, global::AcDbAnnotationScale* a1) => G.Set(G.St(a0), "Viewport.AnnotationScale", (global::System.IntPtr)a1);
        internal static int acdbAcDbViewTableRecord_disassociateUcsFromView(global::AcDbViewTableRecord* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int acdbAcDbViewportTableRecord_getUcsFollowMode(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.UcsFollowMode");
        internal static void acdbAcDbViewportTableRecord_setUcsFollowMode(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.UcsFollowMode", a1); }
        internal static short acdbAcDbViewportTableRecord_getCircleSides(global::AcDbViewportTableRecord* a0) => G.Get<short>(G.St(a0), "ViewportTableRecord.CircleSides");
        internal static void acdbAcDbViewportTableRecord_setCircleSides(global::AcDbViewportTableRecord* a0, ushort a1) { G.Set(G.St(a0), "ViewportTableRecord.CircleSides", a1); }
        internal static int acdbAcDbViewportTableRecord_getIconEnabled(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.IconEnabled");
        internal static void acdbAcDbViewportTableRecord_setIconEnabled(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.IconEnabled", a1); }
        internal static int acdbAcDbViewportTableRecord_getIconAtOrigin(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.IconAtOrigin");
        internal static void acdbAcDbViewportTableRecord_setIconAtOrigin(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.IconAtOrigin", a1); }
        internal static int acdbAcDbViewportTableRecord_getGridEnabled(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.GridEnabled");
        internal static void acdbAcDbViewportTableRecord_setGridEnabled(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.GridEnabled", a1); }
        internal static int acdbAcDbViewportTableRecord_getSnapEnabled(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.SnapEnabled");
        internal static void acdbAcDbViewportTableRecord_setSnapEnabled(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.SnapEnabled", a1); }
        internal static int acdbAcDbViewportTableRecord_getIsometricSnapEnabled(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.IsometricSnapEnabled");
        internal static void acdbAcDbViewportTableRecord_setIsometricSnapEnabled(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.IsometricSnapEnabled", a1); }
        internal static short acdbAcDbViewportTableRecord_getSnapPair(global::AcDbViewportTableRecord* a0) => G.Get<short>(G.St(a0), "ViewportTableRecord.SnapPair");
        internal static void acdbAcDbViewportTableRecord_setSnapPair(global::AcDbViewportTableRecord* a0, short a1) { G.Set(G.St(a0), "ViewportTableRecord.SnapPair", a1); }
        internal static double acdbAcDbViewportTableRecord_getSnapAngle(global::AcDbViewportTableRecord* a0) => G.Get<double>(G.St(a0), "ViewportTableRecord.SnapAngle");
        internal static void acdbAcDbViewportTableRecord_setSnapAngle(global::AcDbViewportTableRecord* a0, double a1) { G.Set(G.St(a0), "ViewportTableRecord.SnapAngle", a1); }
        internal static int acdbAcDbViewportTableRecord_getUcsSavedWithViewport(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.UcsSavedWithViewport");
        internal static void acdbAcDbViewportTableRecord_setUcsSavedWithViewport(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.UcsSavedWithViewport", a1); }
        internal static int acdbAcDbViewportTableRecord_getGridBoundToLimits(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.GridBoundToLimits");
        internal static void acdbAcDbViewportTableRecord_setGridBoundToLimits(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.GridBoundToLimits", a1); }
        internal static int acdbAcDbViewportTableRecord_getGridAdaptive(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.GridAdaptive");
        internal static void acdbAcDbViewportTableRecord_setGridAdaptive(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.GridAdaptive", a1); }
        internal static int acdbAcDbViewportTableRecord_getGridSubdivisionRestricted(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.GridSubdivisionRestricted");
        internal static void acdbAcDbViewportTableRecord_setGridSubdivisionRestricted(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.GridSubdivisionRestricted", a1); }
        internal static int acdbAcDbViewportTableRecord_getGridFollow(global::AcDbViewportTableRecord* a0) => G.Get<int>(G.St(a0), "ViewportTableRecord.GridFollow");
        internal static void acdbAcDbViewportTableRecord_setGridFollow(global::AcDbViewportTableRecord* a0, byte a1) { G.Set(G.St(a0), "ViewportTableRecord.GridFollow", a1); }
        internal static short acdbAcDbViewportTableRecord_getGridMajor(global::AcDbViewportTableRecord* a0) => G.Get<short>(G.St(a0), "ViewportTableRecord.GridMajor");
        internal static void acdbAcDbViewportTableRecord_setGridMajor(global::AcDbViewportTableRecord* a0, short a1) { G.Set(G.St(a0), "ViewportTableRecord.GridMajor", a1); }
        internal static short acdbAcDbViewportTableRecord_getNumber(global::AcDbViewportTableRecord* a0) => G.Get<short>(G.St(a0), "ViewportTableRecord.Number");
        internal static int acdbAcDbViewportTableRecord_setToneOperatorParameters(global::AcDbViewportTableRecord* a0, global::AcGiToneOperatorParameters* a1) => G.Set(G.St(a0), "ViewportTableRecord.ToneOperatorParameters", (global::System.IntPtr)a1);
        internal static double GetHeight(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.Height");
        internal static int SetHeight(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.Height", a1);
        internal static double GetWidth(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.Width");
        internal static int SetWidth(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.Width", a1);
        internal static int GetNumber(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.Number");
        internal static bool GetOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.On");
        internal static int SetOn(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.On", a1);
        internal static double GetViewHeight(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.ViewHeight");
        internal static int SetViewHeight(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.ViewHeight", a1);
        internal static double GetTwistAngle(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.TwistAngle");
        internal static int SetTwistAngle(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.TwistAngle", a1);
        internal static double GetLensLength(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.LensLength");
        internal static int SetLensLength(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.LensLength", a1);
        internal static bool GetFrontClipOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.FrontClipOn");
        internal static int SetFrontClipOn(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.FrontClipOn", true);
        internal static int TurnOffFrontClip(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.FrontClipOn", false);
        internal static bool GetBackClipOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.BackClipOn");
        internal static int SetBackClipOn(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.BackClipOn", true);
        internal static int TurnOffBackClip(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.BackClipOn", false);
        internal static bool GetFrontClipAtEyeOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.FrontClipAtEyeOn");
        internal static int SetFrontClipAtEyeOn(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.FrontClipAtEyeOn", true);
        internal static int TurnOffFrontClipAtEye(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.FrontClipAtEyeOn", false);
        internal static double GetFrontClipDistance(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.FrontClipDistance");
        internal static int SetFrontClipDistance(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.FrontClipDistance", a1);
        internal static double GetBackClipDistance(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.BackClipDistance");
        internal static int SetBackClipDistance(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.BackClipDistance", a1);
        internal static bool GetPerspectiveOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.PerspectiveOn");
        internal static int SetPerspectiveOn(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.PerspectiveOn", true);
        internal static int TurnOffPerspective(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.PerspectiveOn", false);
        internal static bool GetUcsFollowModeOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.UcsFollowModeOn");
        internal static int SetUcsFollowModeOn(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsFollowModeOn", true);
        internal static int TurnOffUcsFollowMode(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsFollowModeOn", false);
        internal static bool GetUcsIconVisible(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.UcsIconVisible");
        internal static int SetUcsIconVisible(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsIconVisible", true);
        internal static int SetUcsIconInvisible(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsIconVisible", false);
        internal static bool GetUcsIconAtOrigin(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.UcsIconAtOrigin");
        internal static int SetUcsIconAtOrigin(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsIconAtOrigin", true);
        internal static int SetUcsIconNotAtOrigin(global::AcDbViewport* a0) => G.Set(G.St(a0), "Viewport.UcsIconAtOrigin", false);
        internal static int GetCircleSides(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.CircleSides");
        internal static int SetCircleSides(global::AcDbViewport* a0, ushort a1) => G.Set(G.St(a0), "Viewport.CircleSides", a1);
        internal static bool GetSnapOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.SnapOn");
        internal static int SetSnapOn(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.SnapOn", a1);
        internal static bool GetSnapIsometric(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.SnapIsometric");
        internal static int SetSnapIsometric(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.SnapIsometric", a1);
        internal static double GetSnapAngle(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.SnapAngle");
        internal static int SetSnapAngle(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.SnapAngle", a1);
        internal static int GetSnapIsoPair(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.SnapIsoPair");
        internal static int SetSnapIsoPair(global::AcDbViewport* a0, ushort a1) => G.Set(G.St(a0), "Viewport.SnapIsoPair", a1);
        internal static bool GetGridOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.GridOn");
        internal static int SetGridOn(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.GridOn", a1);
        internal static bool GetHiddenLinesRemoved(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.HiddenLinesRemoved");
        internal static int SetHiddenLinesRemoved(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.HiddenLinesRemoved", a1);
        internal static bool GetGridBoundToLimits(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.GridBoundToLimits");
        internal static int SetGridBoundToLimits(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.GridBoundToLimits", a1);
        internal static bool GetGridAdaptive(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.GridAdaptive");
        internal static int SetGridAdaptive(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.GridAdaptive", a1);
        internal static bool GetGridSubdivisionRestricted(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.GridSubdivisionRestricted");
        internal static int SetGridSubdivisionRestricted(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.GridSubdivisionRestricted", a1);
        internal static bool GetGridFollow(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.GridFollow");
        internal static int SetGridFollow(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.GridFollow", a1);
        internal static short GetGridMajor(global::AcDbViewport* a0) => G.Get<short>(G.St(a0), "Viewport.GridMajor");
        internal static int SetGridMajor(global::AcDbViewport* a0, ushort a1) => G.Set(G.St(a0), "Viewport.GridMajor", a1);
        internal static int ThawAllLayersInViewport(global::AcDbViewport* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int UpdateDisplay(global::AcDbViewport* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static bool GetDefaultLightingOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.DefaultLightingOn");
        internal static void SetDefaultLightingOn(global::AcDbViewport* a0, bool a1) { G.Set(G.St(a0), "Viewport.DefaultLightingOn", a1); }
        internal static int GetDefaultLightingType(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.DefaultLightingType");
        internal static void SetDefaultLightingType(global::AcDbViewport* a0, global::AcGiViewportTraits.DefaultLightingType a1) { G.Set(G.St(a0), "Viewport.DefaultLightingType", a1); }
        internal static double GetBrightness(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.Brightness");
        internal static void SetBrightness(global::AcDbViewport* a0, double a1) { G.Set(G.St(a0), "Viewport.Brightness", a1); }
        internal static double GetContrast(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.Contrast");
        internal static void SetContrast(global::AcDbViewport* a0, double a1) { G.Set(G.St(a0), "Viewport.Contrast", a1); }
        internal static void SetAmbientLightColor(global::AcDbViewport* a0, global::AcCmColor* a1) { G.Set(G.St(a0), "Viewport.AmbientLightColor", G.Snap(a1)); }
        internal static bool GetLocked(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.Locked");
        internal static int SetLocked(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.Locked", a1);
        internal static bool GetTransparent(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.Transparent");
        internal static int SetTransparent(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.Transparent", a1);
        internal static double GetCustomScale(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.CustomScale");
        internal static int SetCustomScale(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.CustomScale", a1);
        internal static int GetStandardScale(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.StandardScale");
        internal static int SetStandardScale(global::AcDbViewport* a0, global::AcDbViewport.StandardScaleType a1) => G.Set(G.St(a0), "Viewport.StandardScale", a1);
        internal static bool IsNonRectClipOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.NonRectClipOn");
        internal static int SetNonRectClip(global::AcDbViewport* a0, bool a1) => G.Set(G.St(a0), "Viewport.NonRectClipOn", a1);
        internal static double GetElevation(global::AcDbViewport* a0) => G.Get<double>(G.St(a0), "Viewport.Elevation");
        internal static int SetElevation(global::AcDbViewport* a0, double a1) => G.Set(G.St(a0), "Viewport.Elevation", a1);
        internal static int SetUcs(global::AcDbViewport* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.OrthographicView a1) => G.Set(G.St(a0), "Viewport.Ucs", a1);
        internal static int SetUcsToWorld(global::AcDbViewport* a0) => (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.NotImplementedYet;
        internal static int SetViewDirection(global::AcDbViewport* a0, global::Autodesk.AutoCAD.DatabaseServices.AcDb.OrthographicView a1) => G.Set(G.St(a0), "Viewport.ViewDirection", a1);
        internal static bool GetUcsOn(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.UcsPerViewport");
        internal static void SetUcsOn(global::AcDbViewport* a0, bool a1) { G.Set(G.St(a0), "Viewport.UcsPerViewport", a1); }
        internal static int GetShadePlot(global::AcDbViewport* a0) => G.Get<int>(G.St(a0), "Viewport.ShadePlot");
        internal static int SetShadePlot(global::AcDbViewport* a0, global::AcDbViewport.ShadePlotType a1) => G.Set(G.St(a0), "Viewport.ShadePlot", a1);
        internal static bool GetPlotWireframe(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.PlotWireframe");
        internal static bool GetPlotAsRaster(global::AcDbViewport* a0) => G.Get<bool>(G.St(a0), "Viewport.PlotAsRaster");
        internal static int SetToneOperatorParameters(global::AcDbViewport* a0, global::AcGiToneOperatorParameters* a1) => G.Set(G.St(a0), "Viewport.ToneOperatorParameters", (global::System.IntPtr)a1);
        internal static global::System.IntPtr GetAnnotationScale(global::AcDbViewport* a0) => G.Get<global::System.IntPtr>(G.St(a0), "Viewport.AnnotationScale");
        internal static int SetAnnotationScale(global::AcDbViewport* a0, global::AcDbAnnotationScale* a1) => G.Set(G.St(a0), "Viewport.AnnotationScale", (global::System.IntPtr)a1);
        internal static void ThrowExceptionForErrorStatus(global::Autodesk.AutoCAD.Runtime.ErrorStatus a0) => global::Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)a0);
    }
}
