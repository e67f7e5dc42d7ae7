/*
 * Wraps a native xref graph: HostDrawing and GetXrefNode hand out its nodes through
 * GraphNode.Create with autoDelete false, and MarkUnresolvedTrees runs a native marking pass and
 * returns its result.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Security;
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;

    [Wrapper("AcDbXrefGraph")]
    public class XrefGraph : Graph
    {
        // Internal constructor

        protected internal unsafe XrefGraph(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AcDbXrefGraph* GetImpObj()
        {
            return (AcDbXrefGraph*)base.GetImpObj();
        }

        public unsafe XrefGraphNode HostDrawing
        {
            get
            {
                // The graph's root node is taken as the host drawing; the cast throws
                // InvalidCastException if Create yields a GraphNode that is not an XrefGraphNode.
                var ret_val = (XrefGraphNode)GraphNode.Create((IntPtr)(void*)AcDbGraph.rootNode((AcDbGraph*)GetImpObj()), false);
                GC.KeepAlive(this);
                return ret_val;
            }
        }

        public unsafe XrefGraphNode GetXrefNode(Database db)
        {
            // The node is looked up by the database's native pointer.
            var ret_val = (XrefGraphNode)GraphNode.Create((IntPtr)(void*)AcDbXrefGraph.xrefNode(GetImpObj(), db.GetImpObj()), false);
            GC.KeepAlive(this);
            return ret_val;
        }

        public unsafe bool MarkUnresolvedTrees()
        {
            var ret_val = AcDbXrefGraph.markUnresolvedTrees(GetImpObj()) ? 1 : 0;
            GC.KeepAlive(this);
            return ret_val != 0;
        }
    }
}
