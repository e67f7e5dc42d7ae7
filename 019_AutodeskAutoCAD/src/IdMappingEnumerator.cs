using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;

[Wrapper("AcDbIdMappingIter")]
internal sealed partial class IdMappingEnumerator : RXObject, IEnumerator
{
  /// <summary>
  /// This flag tracks the position before the first mapping, the same role the -1 index plays in
  /// the other enumerators.
  /// </summary>
  bool m_bBeforeFirst;

  internal unsafe AcDbIdMappingIter* GetImpObj()
  {
    void* pImp = UnmanagedObject.ToPointer();
    GC.KeepAlive(this);
    return (AcDbIdMappingIter*)pImp;
  }
}
