/*
 * Defines the abstract managed shape of Mental Ray render-settings traits: a typed native-pointer
 * accessor plus abstract get/set properties that ImpMentalRayRenderSettingsTraits implements with
 * keyed Gi calls. Composite settings are typed as the parameter structs, and the rest as bools,
 * numbers, strings, pointers or enums.
 */
using System;
using Autodesk.AutoCAD.Runtime;


#pragma warning disable 1591

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Tags the class with the native name AcGiMentalRayRenderSettingsTraits, the same type that
  /// GetImpObj casts to.
  /// </summary>
  [Wrapper("AcGiMentalRayRenderSettingsTraits")]
  abstract public class MentalRayRenderSettingsTraits : RenderSettingsTraits
  {
    /// <summary>
    /// protected internal, so only subclasses or code in this assembly can call it; being abstract,
    /// the class is never instantiated directly.
    /// </summary>
    protected internal MentalRayRenderSettingsTraits(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Hides the base accessor and casts its pointer to AcGiMentalRayRenderSettingsTraits*; the
    /// base pointer itself is unchanged.
    /// </summary>
    internal new unsafe GraphicsInterface.AcGiMentalRayRenderSettingsTraits* GetImpObj()
    {
      return (GraphicsInterface.AcGiMentalRayRenderSettingsTraits*)base.GetImpObj();
    }

    public abstract MentalRayRenderSettingsTraitsIntegerRangeParameter Sampling { get; set; }

    public abstract MentalRayRenderSettingsTraitsSamplingParameter SamplingFilter { get; set; }

    public abstract MentalRayRenderSettingsTraitsFloatParameter SamplingContrastColor { get; set; }

    public abstract ShadowMode ShadowMode { get; set; }

    public abstract bool ShadowMapEnabled { get; set; }

    public abstract bool RayTraceEnabled { get; set; }

    public abstract MentalRayRenderSettingsTraitsTraceParameter RayTraceDepth { get; set; }

    public abstract bool GlobalIlluminationEnabled { get; set; }

    public abstract int GISampleCount { get; set; }

    public abstract bool GISampleRadiusEnabled { get; set; }

    public abstract double GISampleRadius { get; set; }

    public abstract int GIPhotonsPerLight { get; set; }

    public abstract MentalRayRenderSettingsTraitsTraceParameter PhotonTraceDepth { get; set; }

    public abstract bool FinalGatheringEnabled { get; set; }

    public abstract int FGRayCount { get; set; }

    public abstract MentalRayRenderSettingsTraitsBoolParameter FGSampleRadiusState { get;  set; }

    public abstract MentalRayRenderSettingsTraitsDoubleRangeParameter FGSampleRadius { get; set; }

    public abstract double LightLuminanceScale { get; set; }

    public abstract DiagnosticMode DiagnosticMode { get; set; }

    public abstract MentalRayRenderSettingsTraitsDiagnosticGridModeParameter DiagnosticGridMode { get; set; }

    public abstract DiagnosticPhotonMode DiagnosticPhotonMode { get; set; }

    public abstract DiagnosticBSPMode DiagnosticBSPMode { get; set; }

    public abstract bool ExportMIEnabled { get; set; }

    public abstract string ExportMIFileName { get; set; }

    public abstract int TileSize { get; set; }

    public abstract TileOrder TileOrder { get; set; }

    public abstract int MemoryLimit { get; set; }

    public abstract IntPtr ProgressMonitor { get; set; }

		/// <summary>
		/// abstract override forces implementers to supply these two inherited members again
		/// instead of using the base version.
		/// </summary>
		public abstract override bool DiagnosticBackgroundEnabled { get; set; }

    public abstract override double ModelScaleFactor { get; set; }

		public abstract float EnergyMultiplier { get; set; }

    public abstract ExposureType ExposureType { get; set; }

		public abstract FinalGatheringMode FinalGatheringMode { get; set; }

    /// <summary>
    /// Typed as double here, not as the DatabaseServices enum of the same name.
    /// </summary>
    public abstract double ShadowSamplingMultiplier { get; set; }

    public abstract MrExportMIMode MrExportMIMode { get; set; }

  }
}


#pragma warning restore 1591
