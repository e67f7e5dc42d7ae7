/*
 * Four float channels that SamplingContrastColor sends to native code as R, G, B, A in that order;
 * the constructor stores them without clamping or validation.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
    public struct MentalRayRenderSettingsTraitsFloatParameter
    {
		private float r;
		private float g;
		private float b;
		private float a;

		public MentalRayRenderSettingsTraitsFloatParameter(float red, float green, float blue, float alpha)
		{
			r = red;
			g = green;
			b = blue;
			a = alpha;
		}

		public float R {
			get {
				return r;
			}
		}

		public float G {
			get {
				return g;
			}
		}

		public float B {
			get {
				return b;
			}
		}

		public float A {
			get {
				return a;
			}
		}
	}
}
