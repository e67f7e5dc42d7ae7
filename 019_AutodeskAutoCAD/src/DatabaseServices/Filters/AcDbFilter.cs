/*
 * Managed abstract wrapper over a native filter object, derived from DBObject. ImpFilter is the
 * sealed concrete subclass, adding only a constructor that forwards the native pointer and
 * ownership flag.
 */
#pragma warning disable 1591

using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices.Filters {
	  /// <summary>
		/// Wrapper class for AcDbFilter.
		/// </summary>
		[Wrapper("AcDbFilter")]
		public abstract class Filter : DBObject {
        /// <summary>
        /// Casts the base pointer to the native filter type with no type check.
        /// </summary>
        internal unsafe AcDbFilter *GetImpObj() {
      return (AcDbFilter *)(base.GetImpObj());
    }
    protected internal Filter(System.IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete) {
    }
  }
}
namespace Autodesk.AutoCAD.DatabaseServices.Filters {
  ///<summary>
  /// ImpFilter
  ///</summary>
  internal sealed class ImpFilter : Filter {
    protected internal ImpFilter(System.IntPtr unmanagedObjPtr, bool autoDelete) :
      base(unmanagedObjPtr, autoDelete) {
    }
  }
}
#pragma warning restore 1591
