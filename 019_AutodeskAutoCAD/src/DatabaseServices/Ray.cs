/*
 * Managed wrapper for a native ray entity, built on Curve. It narrows the inherited native pointer
 * to the ray type and passes construction arguments unchanged to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Ray>))]
	[Wrapper("AcDbRay")]
	public class Ray : Curve
	{
		internal unsafe AcDbRay* GetImpObj()
		{
			return (AcDbRay*)base.GetImpObj();
		}

		/// <summary>
		/// The pointer and autoDelete flag go straight through Curve to Entity.
		/// </summary>
		protected internal Ray(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
