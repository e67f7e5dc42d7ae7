/*
 * Wraps a native surface-surface intersection object and exposes the two surfaces it holds. A
 * two-argument Set fills in the global tolerance. Instances come only from the static Create,
 * which passes the native pointer and the ownership flag straight to the base wrapper.
 */
namespace Autodesk.AutoCAD.Geometry
{
	[global::Autodesk.AutoCAD.Runtime.Wrapper("AcGeSurfSurfInt")]
	public sealed partial class SurfaceSurfaceIntersector : global::Autodesk.AutoCAD.Geometry.Entity3d
	{
		#region Internal members
		internal unsafe global::AcGeSurfSurfInt* GetImpObj()
		{
			return (global::AcGeSurfSurfInt*)base.GetImpObj();
		}

		#endregion

		private SurfaceSurfaceIntersector(global::System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{}

		public static new SurfaceSurfaceIntersector Create(global::System.IntPtr unmanagedPointer, bool autoDelete)
		{
			return new SurfaceSurfaceIntersector(unmanagedPointer, autoDelete);
		}

		/// <summary>
		/// The surface for surface 1
		/// </summary>
		public unsafe global::Autodesk.AutoCAD.Geometry.Surface Surface1
		{
			get
			{
				// Each read calls Surface.Create on the pointer that zxi returns for this object.
				global::Autodesk.AutoCAD.Geometry.Surface ret_val = global::Autodesk.AutoCAD.Geometry.Surface.Create(global::Module1.zxi(GetImpObj()));
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The surface for surface 2
		/// </summary>
		public unsafe global::Autodesk.AutoCAD.Geometry.Surface Surface2
		{
			get
			{
				global::Autodesk.AutoCAD.Geometry.Surface ret_val = global::Autodesk.AutoCAD.Geometry.Surface.Create(global::Module1.zxh(GetImpObj()));
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Set new surfaces to intersect
		/// </summary>
		public void Set(global::Autodesk.AutoCAD.Geometry.Surface surface1, global::Autodesk.AutoCAD.Geometry.Surface surface2)
		{
			// Tolerance.Global is read at call time and passed to the three-argument overload. A
			// caller who leaves out a tolerance gets whatever global value is current.
			global::Autodesk.AutoCAD.Geometry.Tolerance toler = global::Autodesk.AutoCAD.Geometry.Tolerance.Global;
			this.Set(surface1, surface2, toler);
			// Keeps this wrapper reachable until the overload returns, so its native object is not
			// released while the call is still using it.
			global::System.GC.KeepAlive(this);
		}


	}
}
