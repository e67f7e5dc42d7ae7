/*
 * Three flags that MentalRayRenderSettings.FGSampleRadiusState passes to native code as Min, Max
 * and Pixels, in that order.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsBoolParameter
    {
		private bool min;
		private bool max;
		private bool pixels;

		public MentalRayRenderSettingsTraitsBoolParameter(bool a, bool b, bool pix)
		{
			min = a;
			max = b;
			pixels = pix;
		}

		public bool Min
		{
			get {
				return this.min;
			}
		}

		public bool Max
		{
			get {
				return this.max;
			}
		}

		public bool Pixels
		{
			get {
				return this.pixels;
			}
		}
	}
}
