/*
 * Wraps a native layer filter through the RXObject base and nests a three-value result enum whose
 * members take the implicit values 0, 1 and 2 in declared order.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.LayerManager
{
	/// <summary>Defines layer filters.</summary>

	[Wrapper("AcLyLayerFilter")]
	[TypeDescriptionProviderAttribute("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.LayerFilter, acdbmgd]], acdbmgd")]
	public class LayerFilter : RXObject
    {		
		/// <summary>
		/// Forwards the native pointer and ownership flag to RXObject. It is protected internal, so
		/// filters are created only by subclasses such as LayerGroup or by this assembly.
		/// </summary>
		protected internal LayerFilter(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

   		/// <summary>Defines the result for the layer filter</summary>
        public enum DialogResult
        {
			/// <summary>Ok</summary>
            OK,
			/// <summary>Cancel</summary>
            Cancel,
			/// <summary>Use the default page</summary>
            UseDefault,
        };
	}
}
