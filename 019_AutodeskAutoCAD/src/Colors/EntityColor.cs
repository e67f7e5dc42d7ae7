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
			// Reads the native colour's first four bytes as one int. Equality compares this whole
			// value, so any differing bit makes colours unequal.
			m_whole = *((int *)imp);
		}

		public static bool operator==(EntityColor a, EntityColor b) => a.m_whole == b.m_whole;
		public static bool operator!=(EntityColor a, EntityColor b) => a.m_whole != b.m_whole;
	}
}
