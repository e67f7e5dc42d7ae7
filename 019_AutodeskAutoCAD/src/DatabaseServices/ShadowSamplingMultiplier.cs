/*
 * Six multiplier steps, valued 0 through 5 in declaration order, which are cast by integer into
 * the native multiplier type.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbMentalRayRenderSettings::ShadowSamplingMultiplier")]
	public enum ShadowSamplingMultiplier
	{
		SamplingMultiplierZero,
		SamplingMultiplierOneEighth,
		SamplingMultiplierOneFourth,
		SamplingMultiplierOneHalf,
		SamplingMultiplierOne,
		SamplingMultiplierTwo
	}
}
