// Stand-in for the CAD host's native core (README, "Stand-ins"): the opaque native structs of the
// graphics interface (AcGi*) and graphics system (AcGs*) that the wrappers point at, with the
// native enums nested in them that the wrappers cast to. Only their addresses are used; the
// behaviour is in GraphicsInterface.cs.
internal struct AcGiCommonDraw { }
/// <summary>
/// The structs here have empty bodies, while the native classes they are named for declare members
/// and virtual methods, so a C# sizeof gives 1 for each and nothing can be read or called through a
/// pointer to one.
/// </summary>
internal struct AcGiWorldDraw { }
internal struct AcGiViewportDraw { }
internal struct AcGiGeometry { }
internal struct AcGiWorldGeometry { }
internal struct AcGiViewportGeometry
{
    internal enum ImageSource { kFromDwg, kFromOleObject, kFromRender }
}
internal struct AcGiViewport { }
internal struct AcGiContext { }
internal struct AcGiContextualAttributes { }
internal struct AcGiContextualColors { }
internal struct AcGiContextualColors2 { }
internal struct AcGiDrawable
{
    internal enum DrawableType { kGeometry = 0, kDistantLight, kPointLight, kSpotLight, kAmbientLight, kSolidBackground, kGradientBackground, kImageBackground, kGroundPlaneBackground, kViewport, kWebLight, kSkyBackground, kImageBasedLightingBackground }
}
internal struct AcGiDrawableOverrule { }
internal struct AcGiDrawableTranslator { }
internal struct AcMgDrawableOverrule { }
internal struct AcGiGlyph { }
internal struct AcGiSubEntityTraits
{
    internal enum SelectionFlags { kNoSelectionFlags = 0, kSelectionIgnore = 1 }
    internal enum ShadowFlags { kShadowsCastAndReceive = 0, kShadowsDoesNotCast = 1, kShadowsDoesNotReceive = 2, kShadowsIgnore = 3 }
}
internal struct AcGiDrawableTraits
{
    internal enum HighlightProperty { kVertexRolloverHighlightSize = 0 }
}
internal struct AcGiDrawableTraits2 { }
internal struct AcGiNonEntityTraits { }
internal struct AcGiLightTraits { }
internal struct AcGiStandardLightTraits { }
internal struct AcGiDistantLightTraits { }
internal struct AcGiDistantLightTraits2 { }
internal struct AcGiPointLightTraits { }
internal struct AcGiPointLightTraits2 { }
internal struct AcGiSpotLightTraits { }
internal struct AcGiSpotLightTraits2 { }
internal struct AcGiWebLightTraits { }
internal struct AcGiShadowParameters { }
internal struct AcGiShadowParameters2 { }
internal struct AcGiSkyParameters { }
internal struct AcGiLightAttenuation { }
internal struct AcGiToneOperatorParameters { }
internal struct AcGiPhotographicExposureParameters { }
internal struct AcGiViewportTraits
{
    internal enum DefaultLightingType { kOneDistantLight = 0, kTwoDistantLights = 1, kBackLighting = 2 }
}
internal struct AcGiViewportTraits2 { }
internal struct AcGiVisualStyle { }
internal struct AcGiVisualStyleTraits { }
internal struct AcGiSceneStyleTraits { }
internal struct AcGiGroundPlaneTraits { }
internal struct AcGiSolidBackgroundTraits { }
internal struct AcGiGradientBackgroundTraits { }
internal struct AcGiImageBackgroundTraits { }
internal struct AcGiGroundPlaneBackgroundTraits { }
internal struct AcGiSkyBackgroundTraits { }
internal struct AcGiIBLBackgroundTraits { }
internal struct AcGiImageBasedLightingBackgroundTraits { }
internal struct AcGiRenderEnvironmentTraits { }
internal struct AcGiRenderSettingsTraits { }
internal struct AcGiMentalRayRenderSettingsTraits2 { }
internal struct AcGiRapidRTRenderSettingsTraits { }
internal struct AcGiMaterialTraits
{
    internal enum LuminanceMode { kSelfIllumination = 0, kLuminance = 1 }
    internal enum NormalMapMethod { kTangentSpace = 0 }
    internal enum GlobalIlluminationMode { kGlobalIlluminationNone = 0, kGlobalIlluminationCast, kGlobalIlluminationReceive, kGlobalIlluminationCastAndReceive }
    internal enum FinalGatherMode { kFinalGatherNone = 0, kFinalGatherCast, kFinalGatherReceive, kFinalGatherCastAndReceive }
}
internal struct AcGiMaterialTraits2 { }
internal struct AcGiMaterialColor { }
internal struct AcGiMaterialMap { }
internal partial struct AcGiMapper
{
    internal enum Tiling { kInheritTiling = 0, kTile = 1, kCrop = 2, kClamp = 3, kMirror = 4 }
}
internal struct AcGiMaterialTexture { }
internal struct AcGiImageTexture { }
internal struct AcGiImageFileTexture { }
internal struct AcGiProceduralTexture { }
internal struct AcGiMarbleTexture { }
internal struct AcGiGenericTexture { }
internal struct AcGiFill { }
internal struct AcGiHatchPattern { }
internal struct AcGiGdiDrawObject { }
internal struct AcGiTransientManager { }
internal struct AcGiVariant { }
internal struct AcGiTextStyle { }
internal struct AcGiImageBGRA32 { }
internal struct AcGiPolyline { }
internal struct AcGiPolylineArray { }
internal struct AcGiClipBoundary { }
internal enum AcGiLineType { kAcGiLineSolid = 0 }
internal enum AcGiFillType { kAcGiFillAlways = 1, kAcGiFillNever = 2 }
internal enum AcGiLightingMode { }
internal enum AcGiFilterType { }
// The native linetype array (AcArray<AcGiLineType>), the native curve array of Curve2dCollection
// and the native id filter of an overrule, under the names the wrappers give them.
internal struct hc { }
internal struct ajf { }
internal struct adk { }
internal struct AcGsConfig { }
internal struct AcGsModel { }
internal struct AcGsNode { }
internal struct AcGsView { }

namespace Autodesk.AutoCAD.GraphicsInterface
{
    internal struct AcGiMentalRayRenderSettingsTraits { }
    internal enum AcGiMrFilter { }
    internal enum AcGiMrShadowMode { }
    internal enum AcGiMrDiagnosticMode { }
    internal enum AcGiMrDiagnosticGridMode { }
    internal enum AcGiMrDiagnosticPhotonMode { }
    internal enum AcGiMrDiagnosticBSPMode { }
    internal enum AcGiMrTileOrder { }
    internal enum AcGiMrFinalGatheringMode { }
}
