using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{
  /// <summary>
  /// Concrete type used where the runtime wraps a native traits pointer; autoDelete decides whether
  /// disposal frees it.
  /// </summary>
  internal class ImpMentalRayRenderSettingsTraits : Autodesk.AutoCAD.GraphicsInterface.MentalRayRenderSettingsTraits
  {
    public ImpMentalRayRenderSettingsTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
