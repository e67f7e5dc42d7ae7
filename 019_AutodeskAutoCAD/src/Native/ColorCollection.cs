/*
 * Reserves a 24-byte sequential native block, naming only its first eight bytes.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Native;

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ColorCollection
{
	private long data;
}
