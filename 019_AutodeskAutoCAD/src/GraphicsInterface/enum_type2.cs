/*
 * Managed enums for Mental Ray settings. All except Filter use implicit values starting at 0, and
 * MentalRayRenderSettings casts several of them to native enums by integer, so reordering members
 * changes what is sent.
 */
using System;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	public enum ShadowMode
	{
		Simple,
		Sorted,
		Segments
	}
	public enum DiagnosticMode
	{
		Off,
		Grid,
		Photon,
		Samples,
		BSP
	}
	public enum DiagnosticGridMode
	{
		Object,
		World,
		Camera
	}
	public enum DiagnosticPhotonMode
	{
		Density,
		Irradiance
	}
	public enum DiagnosticBSPMode
	{
		Depth,
		Size
	}
	public enum FinalGatheringMode
	{
		FinalGatherOff,
		FinalGatherOn,
		FinalGatherAuto
	}
	public enum MrExportMIMode
	{
		ExportMIOff,
		ExportMIWithRender,
		ExportMIOnly
	}
	public enum ExposureType
	{
		Automatic,
		Logarithmic
	}
	public enum Filter
	{
		Box = 0,
		Triangle = 1,
		Gauss = 2,
		Mitchell = 3,
		Lanczos = 4
	}
}
