/*
 * Min/max pair of doubles consumed by the FGSampleRadius setter; no ordering between the two is
 * enforced here.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsDoubleRangeParameter
    {
		private double min;
		private double max;

		public MentalRayRenderSettingsTraitsDoubleRangeParameter(double a, double b)
		{
			min = a;
			max = b;
		}

		public double Min
		{
			get {
				return this.min;
			}
		}

		public double Max
		{
			get {
				return this.max;
			}
		}
	}
}
