using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.GraphicsInterface
{
	/// <summary>
	/// Concrete wrapper that only forwards the native pointer and ownership flag to the base class.
	/// </summary>
	internal sealed class ImpGroundPlaneBackgroundTraits : GroundPlaneBackgroundTraits
	{
		public ImpGroundPlaneBackgroundTraits(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
