/*
 * Pairs a plot style ObjectId with a PlotStyleNameType and compares pairs by value: Equals defers
 * to ==, which requires both the id and the type to match, and ToString renders the pair as
 * "(id,type)".
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public struct PlotStyleDescriptor
	{
		internal ObjectId PlotId;
		internal PlotStyleNameType PlotStyleType;

		public PlotStyleDescriptor(ObjectId id, PlotStyleNameType type)
		{
			PlotId = id;
			PlotStyleType = type;
		}

		public ObjectId Id
		{
			get
			{
				return PlotId;
			}
		}

		public PlotStyleNameType Type
		{
			get
			{
				return PlotStyleType;
			}
		}

		/// <summary>
		/// The hash uses only the id's m_id cast to int. Two descriptors with the same id but
		/// different types therefore share a hash, yet == treats them as unequal.
		/// </summary>
		public int GetHashCode()
		{
			return (int)PlotId.m_id;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object unmanagedObjPtr)
		{
			// A non-descriptor argument, including null, returns false here and never reaches the
			// unboxing cast below.
			if (!(unmanagedObjPtr is PlotStyleDescriptor))
			{
				return false;
			}
			return this == (PlotStyleDescriptor)unmanagedObjPtr;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(PlotStyleDescriptor a, PlotStyleDescriptor b)
		{
			return a.PlotId == b.PlotId && a.PlotStyleType == b.PlotStyleType;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(PlotStyleDescriptor a, PlotStyleDescriptor b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			return string.Format(provider, "({0},{1})", new object[]
			{
				PlotId.ToString(provider),
				PlotStyleType
			});
		}
	}
}
