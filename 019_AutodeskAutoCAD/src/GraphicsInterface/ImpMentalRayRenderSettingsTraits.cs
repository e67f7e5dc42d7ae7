/*
 * Concrete traits object that implements each abstract setting of MentalRayRenderSettingsTraits
 * and four further inherited render-settings members. Every accessor routes through Gi.Get or
 * Gi.Set, passing this instance and a fixed string key. Each key is a native traits type name, a
 * dot and the property name, and a property's getter and setter always share the same key. Keys
 * under AcGiMentalRayRenderSettingsTraits cover the Mental Ray settings, while MaterialEnabled,
 * TextureSampling, BackFacesEnabled and ShadowsEnabled use AcGiRenderSettingsTraits. The type
 * argument given to Gi.Get matches each property's declared type, and because keys are literals,
 * renaming a property leaves its key unchanged.
 */
using System;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Internal, so callers see only the abstract MentalRayRenderSettingsTraits; it adds no fields,
  /// leaving every value behind the keyed Gi calls.
  /// </summary>
  internal class ImpMentalRayRenderSettingsTraits : Autodesk.AutoCAD.GraphicsInterface.MentalRayRenderSettingsTraits
  {
    /// <summary>
    /// Forwards the native pointer and autoDelete flag to the base constructor unchanged.
    /// </summary>
    public ImpMentalRayRenderSettingsTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Returns the whole integer-range struct in one call, unlike MentalRayRenderSettings, where
    /// Sampling can only be set.
    /// </summary>
    public override MentalRayRenderSettingsTraitsIntegerRangeParameter Sampling
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsIntegerRangeParameter>(this, "AcGiMentalRayRenderSettingsTraits.Sampling"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.Sampling", value); }
    }

    public override MentalRayRenderSettingsTraitsSamplingParameter SamplingFilter
    {
        // The whole struct, including the Filter enum, goes under one key, whereas
        // MentalRayRenderSettings splits it into filter, width and height arguments.
        get { return Gi.Get<MentalRayRenderSettingsTraitsSamplingParameter>(this, "AcGiMentalRayRenderSettingsTraits.SamplingFilter"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.SamplingFilter", value); }
    }

    public override MentalRayRenderSettingsTraitsFloatParameter SamplingContrastColor
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsFloatParameter>(this, "AcGiMentalRayRenderSettingsTraits.SamplingContrastColor"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.SamplingContrastColor", value); }
    }

    /// <summary>
    /// Enum-typed settings are handed to Gi.Set as the managed enum, with no cast to a native enum
    /// of the kind MentalRayRenderSettings performs.
    /// </summary>
    public override ShadowMode ShadowMode
    {
        get { return Gi.Get<ShadowMode>(this, "AcGiMentalRayRenderSettingsTraits.ShadowMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ShadowMode", value); }
    }

    /// <summary>
    /// The key and property here read ShadowMapEnabled and RayTraceEnabled, while the database
    /// class uses ShadowMapsEnabled and RayTracingEnabled; each key follows this class's own
    /// property name.
    /// </summary>
    public override bool ShadowMapEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.ShadowMapEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ShadowMapEnabled", value); }
    }

    public override bool RayTraceEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.RayTraceEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.RayTraceEnabled", value); }
    }

    /// <summary>
    /// RayTraceDepth and PhotonTraceDepth share one struct type but use distinct keys.
    /// </summary>
    public override MentalRayRenderSettingsTraitsTraceParameter RayTraceDepth
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsTraceParameter>(this, "AcGiMentalRayRenderSettingsTraits.RayTraceDepth"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.RayTraceDepth", value); }
    }

    public override bool GlobalIlluminationEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.GlobalIlluminationEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.GlobalIlluminationEnabled", value); }
    }

    /// <summary>
    /// Plain int with no range check before Gi.Set, unlike the database setter, whose native status
    /// can throw.
    /// </summary>
    public override int GISampleCount
    {
        get { return Gi.Get<int>(this, "AcGiMentalRayRenderSettingsTraits.GISampleCount"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.GISampleCount", value); }
    }

    public override bool GISampleRadiusEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.GISampleRadiusEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.GISampleRadiusEnabled", value); }
    }

    /// <summary>
    /// GISampleRadius is a plain double here, with no UnitType attribute like the one on the
    /// database property.
    /// </summary>
    public override double GISampleRadius
    {
        get { return Gi.Get<double>(this, "AcGiMentalRayRenderSettingsTraits.GISampleRadius"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.GISampleRadius", value); }
    }

    public override int GIPhotonsPerLight
    {
        get { return Gi.Get<int>(this, "AcGiMentalRayRenderSettingsTraits.GIPhotonsPerLight"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.GIPhotonsPerLight", value); }
    }

    public override MentalRayRenderSettingsTraitsTraceParameter PhotonTraceDepth
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsTraceParameter>(this, "AcGiMentalRayRenderSettingsTraits.PhotonTraceDepth"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.PhotonTraceDepth", value); }
    }

    public override bool FinalGatheringEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.FinalGatheringEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.FinalGatheringEnabled", value); }
    }

    public override int FGRayCount
    {
        get { return Gi.Get<int>(this, "AcGiMentalRayRenderSettingsTraits.FGRayCount"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.FGRayCount", value); }
    }

    /// <summary>
    /// FGSampleRadiusState and FGSampleRadius use separate keys: one holds three flags, the other a
    /// min/max double pair.
    /// </summary>
    public override MentalRayRenderSettingsTraitsBoolParameter FGSampleRadiusState
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsBoolParameter>(this, "AcGiMentalRayRenderSettingsTraits.FGSampleRadiusState"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.FGSampleRadiusState", value); }
    }

    public override MentalRayRenderSettingsTraitsDoubleRangeParameter FGSampleRadius
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsDoubleRangeParameter>(this, "AcGiMentalRayRenderSettingsTraits.FGSampleRadius"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.FGSampleRadius", value); }
    }

    /// <summary>
    /// Double-valued, matching the database property, and not clamped here.
    /// </summary>
    public override double LightLuminanceScale
    {
        get { return Gi.Get<double>(this, "AcGiMentalRayRenderSettingsTraits.LightLuminanceScale"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.LightLuminanceScale", value); }
    }

    public override DiagnosticMode DiagnosticMode
    {
        get { return Gi.Get<DiagnosticMode>(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticMode", value); }
    }

    public override MentalRayRenderSettingsTraitsDiagnosticGridModeParameter DiagnosticGridMode
    {
        get { return Gi.Get<MentalRayRenderSettingsTraitsDiagnosticGridModeParameter>(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticGridMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticGridMode", value); }
    }

    public override DiagnosticPhotonMode DiagnosticPhotonMode
    {
        get { return Gi.Get<DiagnosticPhotonMode>(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticPhotonMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticPhotonMode", value); }
    }

    public override DiagnosticBSPMode DiagnosticBSPMode
    {
        get { return Gi.Get<DiagnosticBSPMode>(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticBSPMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticBSPMode", value); }
    }

    public override bool ExportMIEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.ExportMIEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ExportMIEnabled", value); }
    }

    /// <summary>
    /// This string accessor has no null or empty check; whatever is assigned is passed to Gi.Set as
    /// is.
    /// </summary>
    public override string ExportMIFileName
    {
        get { return Gi.Get<string>(this, "AcGiMentalRayRenderSettingsTraits.ExportMIFileName"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ExportMIFileName", value); }
    }

    public override int TileSize
    {
        get { return Gi.Get<int>(this, "AcGiMentalRayRenderSettingsTraits.TileSize"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.TileSize", value); }
    }

    public override TileOrder TileOrder
    {
        get { return Gi.Get<TileOrder>(this, "AcGiMentalRayRenderSettingsTraits.TileOrder"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.TileOrder", value); }
    }

    /// <summary>
    /// Integer setters such as TileSize and MemoryLimit accept any int, including zero or
    /// negatives, with no check before Gi.Set.
    /// </summary>
    public override int MemoryLimit
    {
        get { return Gi.Get<int>(this, "AcGiMentalRayRenderSettingsTraits.MemoryLimit"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.MemoryLimit", value); }
    }

    /// <summary>
    /// Carries a raw IntPtr; this class neither allocates nor frees what it points to.
    /// </summary>
    public override IntPtr ProgressMonitor
    {
        get { return Gi.Get<IntPtr>(this, "AcGiMentalRayRenderSettingsTraits.ProgressMonitor"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ProgressMonitor", value); }
    }

    /// <summary>
    /// DiagnosticBackgroundEnabled and ModelScaleFactor override members that the abstract parent
    /// redeclares with abstract override.
    /// </summary>
    public override bool DiagnosticBackgroundEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticBackgroundEnabled"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.DiagnosticBackgroundEnabled", value); }
    }

    public override double ModelScaleFactor
    {
        get { return Gi.Get<double>(this, "AcGiMentalRayRenderSettingsTraits.ModelScaleFactor"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ModelScaleFactor", value); }
    }

    /// <summary>
    /// Read and written as float, matching MentalRayRenderSettings.EnergyMultiplier.
    /// </summary>
    public override float EnergyMultiplier
    {
        get { return Gi.Get<float>(this, "AcGiMentalRayRenderSettingsTraits.EnergyMultiplier"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.EnergyMultiplier", value); }
    }

    /// <summary>
    /// ExposureType has no counterpart on MentalRayRenderSettings; among the shown classes, only
    /// this traits object exposes it.
    /// </summary>
    public override ExposureType ExposureType
    {
        get { return Gi.Get<ExposureType>(this, "AcGiMentalRayRenderSettingsTraits.ExposureType"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ExposureType", value); }
    }

    public override FinalGatheringMode FinalGatheringMode
    {
        get { return Gi.Get<FinalGatheringMode>(this, "AcGiMentalRayRenderSettingsTraits.FinalGatheringMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.FinalGatheringMode", value); }
    }

    /// <summary>
    /// Typed as double here, whereas MentalRayRenderSettings exposes the
    /// DatabaseServices.ShadowSamplingMultiplier enum, so values are not interchangeable without a
    /// conversion the caller supplies.
    /// </summary>
    public override double ShadowSamplingMultiplier
    {
        get { return Gi.Get<double>(this, "AcGiMentalRayRenderSettingsTraits.ShadowSamplingMultiplier"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.ShadowSamplingMultiplier", value); }
    }

    /// <summary>
    /// MrExportMIMode sits beside the ExportMIEnabled flag under its own key; neither accessor
    /// reads the other.
    /// </summary>
    public override MrExportMIMode MrExportMIMode
    {
        get { return Gi.Get<MrExportMIMode>(this, "AcGiMentalRayRenderSettingsTraits.MrExportMIMode"); }
        set { Gi.Set(this, "AcGiMentalRayRenderSettingsTraits.MrExportMIMode", value); }
    }

    /// <summary>
    /// The remaining four overrides use the AcGiRenderSettingsTraits key prefix instead of the
    /// Mental Ray one; they override members that MentalRayRenderSettingsTraits does not declare.
    /// </summary>
    public override bool MaterialEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.MaterialEnabled"); }
        set { Gi.Set(this, "AcGiRenderSettingsTraits.MaterialEnabled", value); }
    }

    public override bool TextureSampling
    {
        get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.TextureSampling"); }
        set { Gi.Set(this, "AcGiRenderSettingsTraits.TextureSampling", value); }
    }

    public override bool BackFacesEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.BackFacesEnabled"); }
        set { Gi.Set(this, "AcGiRenderSettingsTraits.BackFacesEnabled", value); }
    }

    public override bool ShadowsEnabled
    {
        get { return Gi.Get<bool>(this, "AcGiRenderSettingsTraits.ShadowsEnabled"); }
        set { Gi.Set(this, "AcGiRenderSettingsTraits.ShadowsEnabled", value); }
    }
  }
}
