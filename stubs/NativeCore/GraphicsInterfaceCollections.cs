// Stand-in for the CAD host's native core (README, "Stand-ins"): the native arrays behind
// LinetypeCollection (AcArray<AcGiLineType>) and Curve2dCollection (the curves' native objects):
// the native halves of the two collections in GraphicsInterface/Autodesk.AutoCAD.cs.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.GraphicsInterface;
using NativeCore;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public sealed partial class LinetypeCollection
    {
        private unsafe List<Linetype> Items => Gi.List<Linetype>(GetImpObj(), "Array.Items");

        public int Count
        {
            get
            {
                int count = Items.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        public Linetype this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; }
        }

        public int Add(Linetype value)
        {
            Items.Add(value);
            return Items.Count - 1;
        }

        public int IndexOf(Linetype value) => Items.IndexOf(value);

        public bool Contains(Linetype value) => Items.Contains(value);

        public void Insert(int index, Linetype value) => Items.Insert(index, value);

        public unsafe void RemoveAt(int index)
        {
            Module1.tyg(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public void Clear() => Items.Clear();

        int System.Collections.IList.Add(object value) => Add((Linetype)value);

        bool System.Collections.IList.Contains(object value) => value is Linetype && Contains((Linetype)value);

        int System.Collections.IList.IndexOf(object value) => value is Linetype ? IndexOf((Linetype)value) : -1;

        void System.Collections.IList.Insert(int index, object value) => Insert(index, (Linetype)value);

        void System.Collections.IList.Remove(object value) => Remove((Linetype)value);
    }
}

namespace Autodesk.AutoCAD.Geometry
{
    public sealed partial class Curve2dCollection
    {
        public Curve2dCollection() : this(NativeHeap.New("AcGeVoidPointerArray"), true)
        {
        }

        // The native array holds the curves' native objects; the wrappers it hands out don't own them.
        private unsafe List<IntPtr> Items => Gi.List<IntPtr>(GetImpObj(), "Array.Items");

        public int Count
        {
            get
            {
                int count = Items.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        public Curve2d this[int index]
        {
            get { return Curve2d.Create(Items[index], false); }
            set
            {
                Items[index] = value.UnmanagedObject;
                value.AutoDelete = false;
            }
        }

        /// <summary>The collection takes the curve's native object over.</summary>
        public int Add(Curve2d value)
        {
            Items.Add(value.UnmanagedObject);
            value.AutoDelete = false;
            return Items.Count - 1;
        }

        public int IndexOf(Curve2d value) => Items.IndexOf(value.UnmanagedObject);

        public bool Contains(Curve2d value) => IndexOf(value) >= 0;

        public void Insert(int index, Curve2d value)
        {
            Items.Insert(index, value.UnmanagedObject);
            value.AutoDelete = false;
        }

        public unsafe void RemoveAt(int index)
        {
            Module1.tni(GetImpObj(), index);
            GC.KeepAlive(this);
        }

        public void Clear() => Items.Clear();
    }
}

internal static unsafe partial class Module1
{
    // Removes the element at index from a native array.
    internal static void tyg(hc* array, int index) => Gi.List<Linetype>(array, "Array.Items").RemoveAt(index);

    internal static void tni(ajf* array, int index) => Gi.List<IntPtr>(array, "Array.Items").RemoveAt(index);
}
