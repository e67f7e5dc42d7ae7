/*
 * Filter choice plus width and height doubles for SamplingFilter, whose setter casts Filter to the
 * native enum by value, so Gauss becomes 2.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsSamplingParameter
    {
		private Filter filter;
		private double width;
		private double height;

		public MentalRayRenderSettingsTraitsSamplingParameter(Filter f, double w, double h)
		{
			filter = f;
			width = w;
			height = h;
		}

		public double Width
		{
			get {
				return width;
			}
		}

		public double Height
		{
			get {
				return height;
			}
		}

		public Filter Filter
		{
			get {
				return filter;
			}
		}
	}
}
