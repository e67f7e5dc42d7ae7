/*
 * Abstract base for native GDI draw objects, where subclasses supply Draw, Width and Height. The
 * constructor binds the pointer and then calls InitUnmanagedObject.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.GraphicsInterface;

[Wrapper("AcGiGdiDrawObject")]
public abstract partial class GdiDrawObject : RXObject
{
	internal unsafe new AcGiGdiDrawObject* GetImpObj()
	{
		return (AcGiGdiDrawObject*)base.GetImpObj();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public abstract bool Draw(nint hDC, Rectangle bounds);

	public abstract int Width { get; }

	public abstract int Height { get; }

	protected unsafe GdiDrawObject(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
		// If initialization throws, flag stays false and finally disposes the half-built wrapper
		// before the exception leaves.
		bool flag = false;
		try
		{
			InitUnmanagedObject();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}
}
