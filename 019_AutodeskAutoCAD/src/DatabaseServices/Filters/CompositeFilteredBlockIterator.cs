/*
 * Wraps a native composite filtered block iterator as a disposable IEnumerator, and GetImpObj
 * reinterprets the wrapped pointer as the opaque eight-byte struct.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Microsoft.VisualC;
 
using AcRx = Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
namespace Autodesk.AutoCAD.DatabaseServices.Filters
{
 [Wrapper("AcDbCompositeFilteredBlockIterator")]
 public sealed partial class CompositeFilteredBlockIterator : DisposableWrapper, IEnumerator
  {
   internal unsafe AcDbCompositeFilteredBlockIterator* GetImpObj() 
   { 
     return (AcDbCompositeFilteredBlockIterator*)this.UnmanagedObject.ToPointer(); 
   }
   internal CompositeFilteredBlockIterator( System.IntPtr unmanagedPointer, bool autoDelete): base(unmanagedPointer, autoDelete){}
   /// <summary>
   /// The non-generic IEnumerator.Current forwards to the class's own Current, so both return the
   /// same object.
   /// </summary>
   object IEnumerator.Current
   {
     get {
         return Current;
       }
   }
  }
}
