namespace Autodesk.AutoCAD.DatabaseServices
{
	[global::Autodesk.AutoCAD.Runtime.Wrapper("AcDbRevolveOptions")]
	public sealed partial class RevolveOptions : global::Autodesk.AutoCAD.Runtime.DisposableWrapper, global::System.ICloneable
	{
		#region Internal members
		/// <summary>
		/// Returns the raw native pointer. It stays valid only while this wrapper is alive, so a
		/// caller must keep the wrapper reachable for as long as it uses the pointer.
		/// </summary>
		internal unsafe global::AcDbRevolveOptions* GetImpObj()
		{
			global::System.IntPtr objPtr = this.UnmanagedObject;
			void* objVoidPtr = objPtr.ToPointer();
			global::System.GC.KeepAlive(this);
			return (global::AcDbRevolveOptions*)objVoidPtr;
		}

		#endregion

		/// <summary>
		/// Outside code does not wrap raw pointers. It gets instances from the builder or from the
		/// default and copying constructors.
		/// </summary>
		private protected RevolveOptions(global::System.IntPtr unmanagedPointer, bool autoDelete): base(unmanagedPointer, autoDelete)
		{ }

		/// <summary>
		/// The draft angle, in degrees, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double DraftAngle
		{
			// There is no setter here. Values change only through RevolveOptionsBuilder, which
			// writes into its own RevolveOptions instance.
			get
			{
				double ret_val = global::Module1.aeik(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The twist angle, in degrees, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double TwistAngle
		{
			get
			{
				double ret_val = global::Module1.aeij(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Controls whether or not we should check
		/// for self-intersections and close-to-axis conditions.
		/// </summary>
		public unsafe bool CloseToAxis
		{
			// The native flag is a one-byte bool, so it is marshalled as U1 rather than as the
			// four-byte default.
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = global::Module1.aeii(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Check if the specified Entity can be used as a revolve curve
		/// </summary>
		public global::Autodesk.AutoCAD.DatabaseServices.RevolveOptionsCheckRevolveCurveOut CheckRevolveCurve(global::Autodesk.AutoCAD.DatabaseServices.Entity __unnamed000, global::Autodesk.AutoCAD.Geometry.Point3d axisPnt, global::Autodesk.AutoCAD.Geometry.Vector3d axisDir, bool displayErrorMessages)
		{
			// This method only passes its arguments to the constructor of the returned object.
			return new global::Autodesk.AutoCAD.DatabaseServices.RevolveOptionsCheckRevolveCurveOut(this, __unnamed000, axisPnt, axisDir, displayErrorMessages);
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			global::AcDbRevolveOptions* obj = this.GetImpObj();
			// A null pointer means no native object is attached, so nothing is released.
			if(obj is not null)
			{
				// This call must come before the memory is freed, because obj no longer points to
				// a live object afterwards.
				global::Module1.aeil(obj);
				global::Module1.delete(obj, 8ul);
			}
			global::System.GC.KeepAlive(this);
		}


	}
	/// <summary>
	/// The object which is used to build
	/// RevolveOptions objects.
	/// </summary>
	public class RevolveOptionsBuilder
	{
		/// <summary>
		/// Each setter below writes straight into this instance through its native pointer. Each
		/// getter reads back through the RevolveOptions properties.
		/// </summary>
		private global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions m_value = null;

		/// <summary>
		/// Constructor for the builder class which copies values
		/// from a RevolveOptions object.
		/// </summary>
		public RevolveOptionsBuilder(global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions value)
		{
			this.m_value = new global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions(value);
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public RevolveOptionsBuilder()
		{
			this.m_value = new global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions();
		}

		/// <summary>
		/// The draft angle, in degrees, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double DraftAngle
		{ 
			get
			{
				double ret_val = this.m_value.DraftAngle;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				// Calling KeepAlive on the builder also keeps m_value reachable during the native
				// call, because the builder references it.
				global::Module1.aeig(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The twist angle, in degrees, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double TwistAngle
		{ 
			get
			{
				double ret_val = this.m_value.TwistAngle;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				global::Module1.aeif(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Controls whether or not we should check
		/// for self-intersections and close-to-axis conditions.
		/// </summary>
		public unsafe bool CloseToAxis
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = this.m_value.CloseToAxis;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				global::Module1.aeie(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Converts this builder object to a RevolveOptions object.
		/// </summary>
		public global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions ToRevolveOptions()
		{
			// Returns a new wrapper built from m_value, never m_value itself. Callers therefore
			// never hold the instance this builder keeps changing.
			return new global::Autodesk.AutoCAD.DatabaseServices.RevolveOptions(this.m_value);
		}

	}
}
