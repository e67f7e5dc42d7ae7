/*
 * Integer min/max pair used by Sampling; the constructor does not check that a is at most b.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsIntegerRangeParameter
    {
		private int min;
		private int max;

		public MentalRayRenderSettingsTraitsIntegerRangeParameter(int a, int b)
		{
			min = a;
			max = b;
		}

		public int Min
		{
			get {
				return this.min;
			}
		}

		public int Max
		{
			get {
				return this.max;
			}
		}
	}
}
