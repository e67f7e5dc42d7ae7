/*
 * Wraps a native AcDbObjectIdGraphNode as a GraphNode, handing the pointer and autoDelete flag to
 * the base and offering a static factory.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbObjectIdGraphNode")]
  public sealed class ObjectIdGraphNode : GraphNode
  {
    internal unsafe AcDbObjectIdGraphNode* GetImpObj()
    {
      // Casts the GraphNode pointer without a type check, so Create must receive a pointer to that
      // native type.
      return (AcDbObjectIdGraphNode*)base.GetImpObj();
    }

    internal ObjectIdGraphNode(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base (unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// The new modifier hides GraphNode.Create, so callers get the derived type.
    /// </summary>
    public static new ObjectIdGraphNode Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new ObjectIdGraphNode(unmanagedPointer, autoDelete);
    }
  }
}
