/*
 * Exposes a native Mental Ray render-settings object as managed properties. Each property forwards
 * to a static function on AcDbMentalRayRenderSettings and passes the typed pointer from GetImpObj
 * as the first argument. The class has no fields of its own, so every get or set goes to the
 * native object. Struct-valued settings can only be set here; their setters unpack fields such as
 * Min and Max into separate arguments. Setters that receive an ErrorStatus turn anything other
 * than OK into Autodesk.AutoCAD.Runtime.Exception, and managed and native enums convert by integer
 * cast.
 */
using System;
using Autodesk.AutoCAD.Runtime;


#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// <para> "Represents Mental Ray rendering environment data stored in the database." </para>
  /// </summary>
  [Wrapper("AcDbMentalRayRenderSettings")]
  public unsafe class MentalRayRenderSettings : RenderSettings
  {
    /// <summary>
    /// Passes the native pointer and autoDelete flag straight to RenderSettings; this class adds no
    /// fields, so nothing else needs setting up.
    /// </summary>
    protected internal MentalRayRenderSettings(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// Hides the base GetImpObj with a version typed as AcDbMentalRayRenderSettings*, made by
    /// casting the base pointer. Every accessor below passes this result as the first argument to
    /// the native static functions.
    /// </summary>
    internal new unsafe DatabaseServices.AcDbMentalRayRenderSettings* GetImpObj()
    {
      return (DatabaseServices.AcDbMentalRayRenderSettings*)base.GetImpObj();
    }

    /// <summary>
    /// Write-only: there is no getter, so the range cannot be read back through this class. Min and
    /// Max go to SetSampling as two separate integers.
    /// </summary>
    public GraphicsInterface.MentalRayRenderSettingsTraitsIntegerRangeParameter Sampling
    {
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetSampling(this.GetImpObj(), value.Min, value.Max);
        // Any status other than OK becomes Autodesk.AutoCAD.Runtime.Exception carrying that
        // status, so a rejected value surfaces at the assignment itself.
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

		public GraphicsInterface.MentalRayRenderSettingsTraitsSamplingParameter SamplingFilter
  	{
  		set
  		{
        // The managed Filter is cast to AcGiMrFilter by its integer value, so Mitchell (3) arrives
        // as 3. Width and Height pass through as doubles.
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetSamplingFilter(this.GetImpObj(), (GraphicsInterface.AcGiMrFilter) value.Filter, value.Width, value.Height);
      	if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
  		}
  	}

    public GraphicsInterface.MentalRayRenderSettingsTraitsFloatParameter SamplingContrastColor
    {
      set
      {
        // Channels are passed in R, G, B, A order; swapping arguments here would silently change
        // which channel is set.
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetSamplingContrastColor(this.GetImpObj(), value.R, value.G, value.B, value.A);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    /// <summary>
    /// Converts between the managed ShadowMode and the native AcGiMrShadowMode by integer value, so
    /// Sorted (1) is sent as 1; the member order of the two enums has to line up.
    /// </summary>
    public GraphicsInterface.ShadowMode ShadowMode
    {
      get
      {
      return (GraphicsInterface.ShadowMode) DatabaseServices.AcDbMentalRayRenderSettings.GetShadowMode(this.GetImpObj());
      }
      set
      {
        // This setter examines no ErrorStatus, so it raises no Runtime.Exception of its own.
        DatabaseServices.AcDbMentalRayRenderSettings.SetShadowMode(this.GetImpObj(), (GraphicsInterface.AcGiMrShadowMode)value);
      }
    }

    /// <summary>
    /// The bool is read and written with no conversion and no status check.
    /// </summary>
    public bool ShadowMapsEnabled
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetShadowMaps(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetShadowMaps(this.GetImpObj(), value);
      }
    }

    public bool RayTracingEnabled
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetRayTracing(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetRayTracing(this.GetImpObj(), value);
      }
    }

    /// <summary>
    /// Write-only. Reflection, Refraction and Sum go to SetRayTraceDepth as three integers in that
    /// order; PhotonTraceDepth below uses the same struct with its own native call.
    /// </summary>
    public GraphicsInterface.MentalRayRenderSettingsTraitsTraceParameter RayTraceDepth
    {
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetRayTraceDepth(this.GetImpObj(), value.Reflection, value.Refraction, value.Sum);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }


    public bool GlobalIlluminationEnabled
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetGlobalIllumination(this.GetImpObj());
      }

      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetGlobalIllumination(this.GetImpObj(), value);
      }
    }

    /// <summary>
    /// The getter returns the native count as is; only the setter can fail, and it throws when the
    /// native status is not OK.
    /// </summary>
    public int GISampleCount
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetGISampleCount(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetGISampleCount(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    /// <summary>
    /// This flag is separate from the GISampleRadius distance below; setting one does not call the
    /// other's native function.
    /// </summary>
    public bool GISampleRadiusEnabled
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetGISampleRadius(this.GetImpObj());
      }

      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetGISampleRadius(this.GetImpObj(), value);
      }
    }

    /// <summary>
    /// Marked with UnitType.Distance; the getter and setter themselves pass the raw double through
    /// with no unit conversion.
    /// </summary>
    [UnitType (UnitType.Distance)]
    public double GISampleRadius
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetGISampleRadiusDistance(this.GetImpObj());
      }

      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetGISampleRadiusDistance(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    public int GIPhotonsPerLight
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetGIPhotonsPerLight(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetGIPhotonsPerLight(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    /// <summary>
    /// Same three-integer shape as RayTraceDepth, but sent to SetPhotonTraceDepth; also write-only.
    /// </summary>
    public GraphicsInterface.MentalRayRenderSettingsTraitsTraceParameter PhotonTraceDepth
    {
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetPhotonTraceDepth(this.GetImpObj(), value.Reflection, value.Refraction, value.Sum);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    public bool FinalGatheringEnabled
    {  
      get
  		{
        return DatabaseServices.AcDbMentalRayRenderSettings.GetFinalGathering(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetFinalGathering(this.GetImpObj(), value);
      }
    }

    public int FGRayCount
    {
      get
  		{
        return DatabaseServices.AcDbMentalRayRenderSettings.GetFGRayCount(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetFGRayCount(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

		/// <summary>
		/// Write-only. Min, Max and Pixels are forwarded as three bools and, unlike FGSampleRadius,
		/// no status is checked.
		/// </summary>
		public GraphicsInterface.MentalRayRenderSettingsTraitsBoolParameter FGSampleRadiusState
		{
			set {
				DatabaseServices.AcDbMentalRayRenderSettings.SetFGSampleRadiusState(this.GetImpObj(), value.Min, value.Max, value.Pixels);
			}
		}

    /// <summary>
    /// Write-only. Both doubles go to SetFGSampleRadius, and a non-OK status throws.
    /// </summary>
    public GraphicsInterface.MentalRayRenderSettingsTraitsDoubleRangeParameter FGSampleRadius
  	{
  		set
  		{
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetFGSampleRadius(this.GetImpObj(), value.Min, value.Max);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
  		}
  	}

    /// <summary>
    /// DiagnosticMode, DiagnosticPhotonMode and DiagnosticBSPMode all convert by integer cast in
    /// both directions. For example, Photon (2) is sent as 2, and a native 2 reads as Photon.
    /// </summary>
    public GraphicsInterface.DiagnosticMode DiagnosticMode
    {
      get
      {
      return (GraphicsInterface.DiagnosticMode) DatabaseServices.AcDbMentalRayRenderSettings.GetDiagnosticMode(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetDiagnosticMode(this.GetImpObj(), (GraphicsInterface.AcGiMrDiagnosticMode)value);
      }
    }

    public GraphicsInterface.MentalRayRenderSettingsTraitsDiagnosticGridModeParameter DiagnosticGridMode
    {
      set
      {
        // Mode is cast to AcGiMrDiagnosticGridMode by value, so Camera becomes 2, and Size is
        // passed as a float.
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetDiagnosticGridMode(this.GetImpObj(), (GraphicsInterface.AcGiMrDiagnosticGridMode) value.Mode, value.Size);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    public GraphicsInterface.DiagnosticPhotonMode DiagnosticPhotonMode
    {
      get
      {
      return (GraphicsInterface.DiagnosticPhotonMode) DatabaseServices.AcDbMentalRayRenderSettings.GetDiagnosticPhotonMode(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetDiagnosticPhotonMode(this.GetImpObj(), (GraphicsInterface.AcGiMrDiagnosticPhotonMode)value);
      }
    }

    public GraphicsInterface.DiagnosticBSPMode DiagnosticBSPMode
    {
      get
      {
      return (GraphicsInterface.DiagnosticBSPMode) DatabaseServices.AcDbMentalRayRenderSettings.GetDiagnosticBSPMode(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetDiagnosticBSPMode(this.GetImpObj(), (GraphicsInterface.AcGiMrDiagnosticBSPMode)value);
      }
    }

    public bool ExportMIEnabled
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetExportMI(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetExportMI(this.GetImpObj(), value);
      }
    }

    /// <summary>
    /// The getter returns the native tile size. The setter throws when the native status is not OK,
    /// so a size the native side rejects surfaces as an exception.
    /// </summary>
    public int TileSize
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetTileSize(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetTileSize(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    public GraphicsInterface.TileOrder TileOrder
    {
      get
      {
      return (GraphicsInterface.TileOrder) DatabaseServices.AcDbMentalRayRenderSettings.GetTileOrder(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetTileOrder(this.GetImpObj(), (GraphicsInterface.AcGiMrTileOrder)value);
      }
    }

    /// <summary>
    /// Same pattern as TileSize: a plain integer read and a status-checked write.
    /// </summary>
    public int MemoryLimit
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetMemoryLimit(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetMemoryLimit(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    /// <summary>
    /// Carried as a float on both get and set, unlike LightLuminanceScale, which uses a double.
    /// </summary>
    public float EnergyMultiplier
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetEnergyMultiplier(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetEnergyMultiplier(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }

    public GraphicsInterface.FinalGatheringMode FinalGatheringMode
    {
      get
      {
      return (GraphicsInterface.FinalGatheringMode) DatabaseServices.AcDbMentalRayRenderSettings.GetFinalGatheringMode(this.GetImpObj());
      }
      set
      {
        DatabaseServices.AcDbMentalRayRenderSettings.SetFinalGatheringMode(this.GetImpObj(), (GraphicsInterface.AcGiMrFinalGatheringMode)value);
      }
    }

		/// <summary>
		/// The only virtual property here, so a subclass can override it. Values convert through
		/// the nested native ShadowSamplingMultiplier enum by integer; for example,
		/// SamplingMultiplierOne is 4.
		/// </summary>
		public virtual ShadowSamplingMultiplier ShadowSamplingMultiplier
    {
      get {
				return (ShadowSamplingMultiplier)DatabaseServices.AcDbMentalRayRenderSettings.GetShadowSamplingMultiplier(this.GetImpObj());
      }
      set {
				DatabaseServices.AcDbMentalRayRenderSettings.SetShadowSamplingMultiplier(this.GetImpObj(), (DatabaseServices.AcDbMentalRayRenderSettings.ShadowSamplingMultiplier)value);
      }
    }

    /// <summary>
    /// Double-valued scale with a status-checked setter; a non-OK result throws, and the getter
    /// passes the native value through.
    /// </summary>
    public double LightLuminanceScale
    {
      get
      {
      return DatabaseServices.AcDbMentalRayRenderSettings.GetLightLuminanceScale(this.GetImpObj());
      }
      set
      {
        ErrorStatus ret = (ErrorStatus) DatabaseServices.AcDbMentalRayRenderSettings.SetLightLuminanceScale(this.GetImpObj(), value);
        if (ret != ErrorStatus.OK) throw new Autodesk.AutoCAD.Runtime.Exception (ret);
      }
    }
  }
}


#pragma warning restore 1591
