/*
 * Entity wrapper for a native point cloud object. GetImpObj casts the base class's native pointer
 * to the point-cloud type, and the constructor only forwards the pointer and autoDelete flag to
 * Entity.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbPointCloud")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<PointCloud>))]
public class PointCloud : Entity
{
	internal unsafe AcDbPointCloud* GetImpObj()
	{
		return (AcDbPointCloud*)base.GetImpObj();
	}

	protected internal PointCloud(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
	{
	}
}
