/*
 * Wraps a native AcDbLongTransWorkSetIterator as a managed RXObject that holds the native pointer
 * and reaches the native object only by casting that pointer.
 */
#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573
#pragma warning disable 1574
#pragma warning disable 1584
#pragma warning disable 0105
#pragma warning disable 0108
#pragma warning disable 114
#pragma warning disable 108
#define _MULTITHREADED
#define _OBARRAY
namespace Autodesk.AutoCAD.DatabaseServices
{
  using Autodesk.AutoCAD.Runtime;
  using System;
  using System.Runtime.InteropServices;
  #region DBXClass AcDbLongTransWorkSetIterator wrapping
  [Wrapper("AcDbLongTransWorkSetIterator")]
  internal sealed class LongTransWorkSetIterator : RXObject
  {
    /// <summary>
    /// Reinterprets the untyped pointer kept by RXObject as the native struct type. The cast checks
    /// nothing, so it relies on the constructor having received a pointer to that type.
    /// </summary>
    internal unsafe AcDbLongTransWorkSetIterator* GetImpObj()
    {
      return (AcDbLongTransWorkSetIterator*)base.GetImpObj();
    }

    /// <summary>
    /// autoDelete is marshaled as one byte and passed on with the pointer, so RXObject decides
    /// whether the native object is deleted.
    /// </summary>
    internal LongTransWorkSetIterator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
  }
  #endregion
}
#pragma warning restore 1591
#pragma warning restore 1572
#pragma warning restore 1573
#pragma warning restore 1574
#pragma warning restore 1584
#pragma warning restore 0105
#pragma warning restore 0108
#pragma warning restore 114
#pragma warning restore 108
