#pragma warning disable 1591

using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices {
  /// <summary>
  /// Wrapper class for AcDbDimStyleTable.
  /// </summary>
  [Wrapper("AcDbDimStyleTable")]
  [System.Reflection.DefaultMember("Item")]
  public sealed class DimStyleTable : SymbolTable, IEnumerable {
    /// <summary>
    /// Internal constructor to wrap an existing unmanaged pointer
    /// </summary>
    internal DimStyleTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }
  }
}
#pragma warning disable 1591
