/*
 * Wraps a native underlay definition, the database object that names an underlay's source file and
 * item and reports whether it is loaded. Strings are copied out of native buffers. UnderlayItem
 * picks the managed wrapper type by asking native code whether the item is a DGN item.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbUnderlayDefinition")]
  public abstract partial class UnderlayDefinition : DBObject
  {
    
    internal unsafe AcDbUnderlayDefinition * GetImpObj()
    {
      return (AcDbUnderlayDefinition *)base.GetImpObj();
    }

    protected internal UnderlayDefinition(IntPtr unmanagedObjPtr, bool autoDelete) : 
      base(unmanagedObjPtr, autoDelete)
    {
    }

    public unsafe string SourceFileName
    {
      get
      {
        string unknown = new string(UnderlayDefinition.NativeGetSourceFileName(this.GetImpObj()));
        GC.KeepAlive((object) this);
        return unknown;
      }
    }

    public unsafe string ItemName
    {
      get
      {
        string unknown = new string(UnderlayDefinition.NativeGetItemName(this.GetImpObj()));
        GC.KeepAlive((object) this);
        return unknown;
      }
    }

    /// <summary>
    /// A new wrapper is made on each read, with autoDelete false, so the wrapper is not asked to
    /// delete the native item it points to.
    /// </summary>
    public unsafe UnderlayItem UnderlayItem
    {
      get
      {
        AcDbUnderlayItem* unknown = UnderlayDefinition.NativeGetUnderlayItem(this.GetImpObj());
        // DGN items get the DgnUnderlayItem subclass, so callers can cast the result to it; every
        // other item gets the plain base wrapper.
        if (UnderlayDefinition.isDgnItem(unknown))
        {
          IntPtr dgnItemPtr = new IntPtr((void *) unknown);
          DgnUnderlayItem dgnUnderlayItem = new DgnUnderlayItem(dgnItemPtr, false);
          GC.KeepAlive((object) this);
          return (UnderlayItem) dgnUnderlayItem;
        }
        IntPtr itemPtr = new IntPtr((void *) unknown);
        UnderlayItem underlayItem = new UnderlayItem(itemPtr, false);
        GC.KeepAlive((object) this);
        return underlayItem;
      }
    }

    public unsafe bool Loaded
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool unknown = UnderlayDefinition.NativeGetLoaded(this.GetImpObj());
        GC.KeepAlive((object) this);
        return unknown;
      }
    }

    /// <summary>
    /// Asks native code to unload; Loaded reads the native state afresh afterwards, and no managed
    /// field changes here.
    /// </summary>
    public unsafe void Unload()
    {
      UnderlayDefinition.NativeUnload(this.GetImpObj());
      GC.KeepAlive((object) this);
    }
  }
}
