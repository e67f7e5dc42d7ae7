/*
 * Image display options as single bits; Show combined with Clip gives 5.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AcDbRasterImage::ImageDisplayOpt")]
	public enum ImageDisplayOpt
	{
		Show = 1,
		Transparent = 8,
		Clip = 4,
		ShowUnaligned = 2
	}
}
