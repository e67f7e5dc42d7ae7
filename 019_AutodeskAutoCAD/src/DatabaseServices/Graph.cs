using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices;

/// <summary>
/// Node wrappers returned by this graph do not own their native nodes. Nodes added with AddNode
/// stop freeing theirs.
/// </summary>
[Wrapper("AcDbGraph")]
public class Graph : DisposableWrapper
{
	public unsafe GraphNode RootNode
	{
		get
		{
			// This returns null when the native graph has no root node.
			AcDbGraphNode* ptr = Module1.vyh(GetImpObj());
			GraphNode result = null;
			if (ptr != null)
			{
				IntPtr intPtr = new IntPtr(ptr);
				// autoDelete: false, so disposing the returned node never frees a node the graph
				// holds.
				result = GraphNode.Create(intPtr, autoDelete: false);
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	internal unsafe AcDbGraph* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbGraph*)result;
	}

	internal protected Graph(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	//
	// Summary:
	//     Adds a node to this graph
	//
	// Parameters:
	//   nodeToAdd:
	//     Node to add to this graph
	public unsafe void AddNode(GraphNode nodeToAdd)
	{
		// On failure the exception is thrown before AutoDelete changes, so the caller's wrapper
		// still frees the node.
		int num = (int)Module1.actk(GetImpObj(), nodeToAdd.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		// On success, clearing AutoDelete stops the wrapper from freeing a node that now sits in
		// the graph.
		nodeToAdd.AutoDelete = false;
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Adds an edge between two nodes
	//
	// Parameters:
	//   from:
	//     Outgoing node
	//
	//   toPointer:
	//     Target node
	public unsafe void AddEdge(GraphNode from, GraphNode toPointer)
	{
		// Both nodes are dereferenced, so null throws before the native call. A nonzero status
		// becomes an exception.
		int num = (int)Module1.actj(GetImpObj(), from.GetImpObj(), toPointer.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Deletes node connecting to all its incoming and outgoing edges.
	//
	// Parameters:
	//   nodeToDelete:
	//     Target node
	public unsafe void DelNode(GraphNode nodeToDelete)
	{
		int num = (int)Module1.acti(GetImpObj(), nodeToDelete.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		// After a successful delete this wrapper no longer frees the native node. On failure it
		// keeps its previous AutoDelete.
		nodeToDelete.AutoDelete = false;
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Internal use only.
	//     Resets this graph including the internal hash and cached nodes.
	public unsafe void Reset()
	{
		Module1.acth(GetImpObj());
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Clears marking flags throughout this graph.
	public unsafe void ClearAll(byte flags)
	{
		// No status is returned here, so this never throws from the native side.
		Module1.actg(GetImpObj(), flags);
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Returns the set of outgoing nodes from this graph.
	public unsafe GraphNodeCollection GetOutgoing()
	{
		// Every call fills a new collection. Results returned earlier are not updated.
		GraphNodeCollection graphNodeCollection = new GraphNodeCollection();
		Module1.actf(GetImpObj(), graphNodeCollection.GetImpObj());
		GC.KeepAlive(this);
		return graphNodeCollection;
	}

	//
	// Summary:
	//     Internal use only.
	//     Breaks a cyclic graph edge.
	//
	// Parameters:
	//   from:
	//     Outgoing node
	//
	//   toPointer:
	//     Target node
	public unsafe void BreakCycleEdge(GraphNode from, GraphNode toPointer)
	{
		int num = (int)Module1.acte(GetImpObj(), from.GetImpObj(), toPointer.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Sets the growth rate in terms of nodes for this graph.
	//
	// Parameters:
	//   rate:
	//     Rate of node expansion
	public unsafe void SetNodeGrowthRate(int rate)
	{
		// rate is passed through unchecked, and no status comes back.
		Module1.actd(GetImpObj(), rate);
		GC.KeepAlive(this);
	}
}

public sealed partial class GraphNodeCollection : DisposableWrapper, IList, ICollection, IEnumerable
{
	internal unsafe alq* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (alq*)result;
	}

	internal GraphNodeCollection(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// There are no bounds or type checks here, so Array.SetValue throws for a short array or an
	/// element type that does not fit. For example, Count 3 with index 2 writes slots 2 to 4, so
	/// the array needs a length of at least 5.
	/// </summary>
	void ICollection.CopyTo(Array array, int index)
	{
		int num = 0;
		if (0 < Count)
		{
			do
			{
				array.SetValue(this[num], num + index);
				num++;
			}
			while (num < Count);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// This returns null, so callers cannot lock on SyncRoot.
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

	bool IList.IsFixedSize
	{
		get
		{
			return false;
		}
	}

	bool IList.IsReadOnly
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// These casts throw InvalidCastException for values that are not GraphNode. A null value gets
	/// past the cast.
	/// </summary>
	int IList.Add(object value)
	{
		return Add((GraphNode)value);
	}

	bool IList.Contains(object value)
	{
		return Contains((GraphNode)value);
	}

	int IList.IndexOf(object value)
	{
		return IndexOf((GraphNode)value);
	}

	void IList.Insert(int index, object value)
	{
		Insert(index, (GraphNode)value);
	}

	void IList.Remove(object value)
	{
		Remove((GraphNode)value);
	}

	object IList.this[int index]
	{
		get
		{
			return this[index];
		}
		set
		{
			this[index] = (GraphNode)value;
		}
	}

	/// <summary>
	/// index goes to native code unchecked, and no status comes back.
	/// </summary>
	public unsafe void RemoveAt(int index)
	{
		Module1.vyi(GetImpObj(), index);
		GC.KeepAlive(this);
	}

	public IEnumerator GetEnumerator()
	{
		return new GraphNodeEnumerator(this);
	}

	/// <summary>
	/// This is the typed form of ICollection.CopyTo. An array that is too short throws
	/// IndexOutOfRangeException partway through, after some slots have already been written.
	/// </summary>
	public void CopyTo(GraphNode[] array, int index)
	{
		int num = 0;
		if (0 < Count)
		{
			do
			{
				GraphNode graphNode = this[num];
				array[num + index] = graphNode;
				num++;
			}
			while (num < Count);
		}
	}
}

[Wrapper("AcDbGraphNode")]
public partial class GraphNode : DisposableWrapper
{
	public unsafe GraphNode NextCycleNode
	{
		get
		{
			// This returns null when there is no next node. The returned node does not own its
			// native object.
			AcDbGraphNode* ptr = Module1.vyn(GetImpObj());
			GraphNode result = null;
			if (ptr != null)
			{
				IntPtr intPtr = new IntPtr(ptr);
				result = Create(intPtr, autoDelete: false);
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	internal unsafe AcDbGraphNode* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbGraphNode*)result;
	}

	internal protected GraphNode(IntPtr unmanagedPointer, bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	//
	// Summary:
	//     Adds a direct edge to another node
	//
	// Parameters:
	//   outGoingNode:
	//     Target node
	public unsafe void AddRefTo(GraphNode outGoingNode)
	{
		// outGoingNode is dereferenced, so null throws. A nonzero status becomes an exception.
		int num = (int)Module1.acts(GetImpObj(), outGoingNode.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Removes direct link to another node
	//
	// Parameters:
	//   nodeToRemoveReference:
	//     Target node
	public unsafe void RemoveRefTo(GraphNode nodeToRemoveReference)
	{
		int num = (int)Module1.actr(GetImpObj(), nodeToRemoveReference.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Disconnects this node from its incoming and outgoing edges
	public unsafe void DisconnectAll()
	{
		int num = (int)Module1.actq(GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Internal use only.
	//     Marks this node using the specified flags
	//
	// Parameters:
	//   flags:
	//     Marking flags
	public unsafe void MarkAs(byte flags)
	{
		int num = (int)Module1.actp(GetImpObj(), flags);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Internal use only.
	//     Clears marking flags for this node
	public unsafe void Clear(byte flags)
	{
		int num = (int)Module1.acto(GetImpObj(), flags);
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Internal use only.
	//     Marks this node and all its children with specified flags
	//
	// Parameters:
	//   flags:
	//     Marking flags
	//
	//   appendedTo:
	//     Collection of newly marked nodes
	public unsafe void MarkTree(byte flags, GraphNodeCollection appendedTo)
	{
		// appendedTo is dereferenced, so it must not be null.
		int num = (int)Module1.actn(GetImpObj(), flags, appendedTo.GetImpObj());
		if (num != 0)
		{
			Interop.ThrowExceptionForErrorStatus(num);
		}
		GC.KeepAlive(this);
	}

	//
	// Summary:
	//     Internal use only.
	//     Sets the growth rate in terms of edges for this node
	//
	// Parameters:
	//   outEdgeRate:
	//     Growth rate for outgoing edges
	//
	//   inEdgeRate:
	//     Growth rate for incoming edges
	public unsafe void SetEdgeGrowthRate(int outEdgeRate, int inEdgeRate)
	{
		// Both rates are passed through unchecked, and no status comes back.
		Module1.actm(GetImpObj(), outEdgeRate, inEdgeRate);
		GC.KeepAlive(this);
	}
}
