/*
 * Wraps a native graph of object-id nodes, adding and deleting nodes by forwarding to
 * AcDbObjectIdGraph. Both methods turn a nonzero native status into an exception and clear the
 * node wrapper's AutoDelete flag only after success.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Runtime.CompilerServices;

    [Wrapper("AcDbObjectIdGraph")]
    public sealed class ObjectIdGraph : Graph
    {
        // Internal constructor

        internal unsafe ObjectIdGraph(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        internal unsafe AcDbObjectIdGraph* GetImpObj()
        {
            // Reinterprets the base Graph pointer as the object-id graph type.
            return (AcDbObjectIdGraph*)base.GetImpObj();
        }

        public unsafe void AddNode(ObjectIdGraphNode nodeToAdd)
        {
            int nReturn;
            nReturn = (int)AcDbObjectIdGraph.addNode(GetImpObj(), nodeToAdd.GetImpObj());
            if ((nReturn != 0))
            {
                // Throws before AutoDelete is touched, so a failed call leaves the node wrapper as
                // it was.
                Interop.ThrowExceptionForErrorStatus(nReturn);
            }
            nodeToAdd.AutoDelete = false;
            GC.KeepAlive(this);
        }

        public unsafe void DelNode(ObjectIdGraphNode nodeToDelete)
        {
            int nReturn;
            nReturn = (int)AcDbObjectIdGraph.delNode(GetImpObj(), nodeToDelete.GetImpObj());
            if ((nReturn != 0))
            {
                Interop.ThrowExceptionForErrorStatus(nReturn);
            }
            nodeToDelete.AutoDelete = false;
            GC.KeepAlive(this);
        }
    }
}
