/*
 * Fills the collection with vertices, each pairing a native point with the bulge at the same
 * index.
 */
using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public partial class BulgeVertexCollection : CollectionBase
	{
		#region Constructor(s)

		unsafe protected internal BulgeVertexCollection (NativePoint2dArray* verts, NativeDoubleArray* bulges) {
			// Each native array holds its element count at byte offset 8, and unequal counts
			// throw.
			int count = *(int*)((byte*)verts + 8);
			if (count != *(int*)((byte*)bulges + 8))
			{
				throw new ArgumentException();
			}
			for (int i = 0; i < *(int*)((byte*)verts + 8); i++) {
				// Point i starts i*16 bytes (two doubles) past the address held in the array's
				// first four bytes.
				InnerList.Add (
					new BulgeVertex (
						new Geometry.Point2d (new IntPtr (*(int*)verts + (i << 4))), 
						((double*)(*(int*)bulges)) [i]));
			}
		}

		#endregion
	}
}
