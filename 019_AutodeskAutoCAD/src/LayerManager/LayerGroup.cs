using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.LayerManager
{
	/// <summary>Defines a layer group which is a specified list of class GsLayerRecords. In the Layer Properties Manager, layer groups are displayed in the filter tree view.</summary>
	[Wrapper("AcLyLayerGroup")]
	public class LayerGroup : LayerFilter
    {
		/// <summary>
		/// Adds nothing to LayerFilter here; every member comes from the base class.
		/// </summary>
		protected internal LayerGroup(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
	}
}
