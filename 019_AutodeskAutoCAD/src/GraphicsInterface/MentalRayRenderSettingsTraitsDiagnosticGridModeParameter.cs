/*
 * Pairs a grid mode with a float size. MentalRayRenderSettings.DiagnosticGridMode casts Mode to
 * the native enum by value and passes Size unchanged.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsDiagnosticGridModeParameter
    {
		private DiagnosticGridMode mode;
		private float size;

		public MentalRayRenderSettingsTraitsDiagnosticGridModeParameter(DiagnosticGridMode m, float s)
		{
			mode = m;
			size = s;
		}

		public DiagnosticGridMode Mode
		{
			get {
				return this.mode;
			}
		}

		public float Size
		{
			get {
				return this.size;
			}
		}
	}
}
