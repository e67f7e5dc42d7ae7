/*
 * Reflection, refraction and sum depths shared by RayTraceDepth and PhotonTraceDepth; the
 * constructor stores all three integers as given, without relating Sum to the other two.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsTraceParameter
    {
		private int reflection;
		private int refraction;
		private int sum;

		public MentalRayRenderSettingsTraitsTraceParameter(int reflect, int refract, int s)
		{
			reflection = reflect;
			refraction = refract;
			sum = s;
		}

		public int Reflection
		{
			get {
				return this.reflection;
			}
		}

		public int Refraction
		{
			get {
				return this.refraction;
			}
		}

		public int Sum
		{
			get {
				return this.sum;
			}
		}
	}
}
