/*
 * Stores an entity colour as one packed 32-bit value. The value is either copied from the first
 * four bytes of a native colour object or built from red, green and blue, and each channel is read
 * back by shifting.
 */
using System;

namespace Autodesk.AutoCAD.Colors
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AcCmEntityColor")]
	public struct EntityColor
	{
		internal int m_whole;

		internal unsafe EntityColor(IntPtr unmanagedObjPtr)
		{
			AcCmEntityColor *imp = (AcCmEntityColor *)unmanagedObjPtr.ToPointer();
			m_whole = *((int *)imp);
		}

		/// <summary>A colour by red, green and blue (colour method ByColor, 0xC2, in the high byte).</summary>
		public EntityColor(byte red, byte green, byte blue)
		{
			// For example, red 255, green 128 and blue 0 gives 0xC2FF8000. The top bit is set, so
			// the cast needs unchecked.
			m_whole = unchecked((int)(0xC2000000u | (uint)(red << 16) | (uint)(green << 8) | blue));
		}

		/// <summary>
		/// Shifting then truncating to a byte keeps bits 16 to 23, so the method byte in the top
		/// eight bits is ignored.
		/// </summary>
		public byte Red => (byte)(m_whole >> 16);

		public byte Green => (byte)(m_whole >> 8);

		public byte Blue => (byte)m_whole;

		public static bool operator==(EntityColor a, EntityColor b) => a.m_whole == b.m_whole;
		public static bool operator!=(EntityColor a, EntityColor b) => a.m_whole != b.m_whole;
	}
}
