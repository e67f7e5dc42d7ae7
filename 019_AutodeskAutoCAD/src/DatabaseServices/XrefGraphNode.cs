/*
 * Wraps a native xref graph node, exposing on top of GraphNode an IsNested flag read from
 * AcDbXrefGraphNode.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Security;
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;

    [Wrapper("AcDbXrefGraphNode")]
    public class XrefGraphNode : GraphNode
    {
        // Internal constructor

        protected internal unsafe XrefGraphNode(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AcDbXrefGraphNode* GetImpObj()
        {
            return (AcDbXrefGraphNode*)base.GetImpObj();
        }

        public unsafe bool IsNested
        {
            get
            {
                // The native bool is turned into 1 or 0 and back, giving the same value as a
                // direct return.
                var ret_val = AcDbXrefGraphNode.isNested(GetImpObj()) ? 1 : 0;
                GC.KeepAlive(this);
                return ret_val != 0;
            }
        }

    }
}
