/*
 * A sealed internal GdiDrawObject that forwards its pointer and ownership flag unchanged.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.GraphicsInterface;

internal sealed partial class ImpGdiDrawObject : GdiDrawObject
{
	public ImpGdiDrawObject(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
