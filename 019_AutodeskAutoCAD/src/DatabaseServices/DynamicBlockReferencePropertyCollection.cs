/*
 * Wraps an unmanaged array of dynamic block reference properties in a disposable managed
 * collection and keeps the BlockReference passed in. GetImpObj reads the wrapped pointer as that
 * array type. Enumeration is handed to a separate enumerator built over this collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Microsoft.VisualC;
 
using AcRx = Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices.ComTypes;
namespace Autodesk.AutoCAD.DatabaseServices
{
 [Wrapper("AcArray<AcDbDynBlockReferenceProperty, AcArrayObjectCopyReallocator<AcAcDbDynBlockReferenceProperty> >")]
 public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, ICollection, IEnumerable
  {
   /// <summary>
   /// Set once in the constructor.
   /// </summary>
   private BlockReference mpRef;
   internal unsafe AcArrayAcDbDynBlockReferenceProperty* GetImpObj() 
   { 
     return (AcArrayAcDbDynBlockReferenceProperty*)this.UnmanagedObject.ToPointer(); 
   }
   internal DynamicBlockReferencePropertyCollection( System.IntPtr unmanagedPointer, bool autoDelete, BlockReference reference 
    ): base(unmanagedPointer, autoDelete)
    {
     try{
     mpRef = reference  ;
 	}catch{
		ReleaseOnFailure();
		    throw;
	}
    }
#region ICollection Members
  /// <summary>
  /// SyncRoot is null and IsSynchronized is false, so callers get no lock object from this
  /// collection.
  /// </summary>
  object ICollection.SyncRoot
   {
    get 
      {
     return null;
      }
  }
  bool ICollection.IsSynchronized
   {
    get 
      {
     return false;
      }
  }
  public IEnumerator GetEnumerator()
   {
     return new DynamicBlockReferencePropertyCollectionEnumerator
       (this);
   }
  /// <summary>
  /// Typed overload that forwards to the explicit ICollection.CopyTo implementation.
  /// </summary>
  public void CopyTo(DynamicBlockReferenceProperty[] array, int index) 
   {
     ((ICollection) this).CopyTo(array, index);
   }
 #endregion
  }
}
