namespace Autodesk.AutoCAD.DatabaseServices
{
	[global::Autodesk.AutoCAD.Runtime.Wrapper("AcDbSweepOptions")]
	public sealed partial class SweepOptions : global::Autodesk.AutoCAD.Runtime.DisposableWrapper, global::System.ICloneable
	{
		#region Internal members
		/// <summary>
		/// Returns the raw native pointer. It stays valid only while this wrapper is alive, so a
		/// caller must keep the wrapper reachable for as long as it uses the pointer.
		/// </summary>
		internal unsafe global::AcDbSweepOptions* GetImpObj()
		{
			global::System.IntPtr objPtr = this.UnmanagedObject;
			void* objVoidPtr = objPtr.ToPointer();
			global::System.GC.KeepAlive(this);
			return (global::AcDbSweepOptions*)objVoidPtr;
		}

		#endregion

		/// <summary>
		/// Outside code does not wrap raw pointers. It gets instances from the builder or from the
		/// default and copying constructors.
		/// </summary>
		private protected SweepOptions(global::System.IntPtr unmanagedPointer, bool autoDelete): base(unmanagedPointer, autoDelete)
		{ }

		/// <summary>
		/// The draft angle, in degrees, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double DraftAngle
		{
			// Every property of SweepOptions is read-only. Values change only through
			// SweepOptionsBuilder, which writes into its own SweepOptions instance.
			get
			{
				double ret_val = global::Module1.acnn(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The draft distance of the start point, in drawing units, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Distance)]
		public unsafe double StartDraftDist
		{
			get
			{
				double ret_val = global::Module1.aeuh(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The draft distance of the end point, in drawing units, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Distance)]
		public unsafe double EndDraftDist
		{
			get
			{
				double ret_val = global::Module1.aeug(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The angle, in degrees, to twist along the sweep route.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double TwistAngle
		{
			get
			{
				double ret_val = global::Module1.aeuf(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Scale factor for the end section as a percentage of the maximum dimension of the profile. Valid values are between .0000001 and 100. 
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Unitless)]
		public unsafe double ScaleFactor
		{
			get
			{
				double ret_val = global::Module1.aeue(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The angle used for 'AlignAtEnd'.  The profile is rotated by the align angle about the profile normal then made perpendicular to the path end tangent by rotating about the cross product of the normal and path end tangent. 
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double AlignAngle
		{
			get
			{
				double ret_val = global::Module1.aeud(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// The methods that can be used to create a transform to align the profile to a path
		/// </summary>
		public unsafe global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsAlignOption Align
		{
			get
			{
				// The native AlignOption is converted to SweepOptionsAlignOption by numeric value.
				// Both enums must therefore keep the same members with the same values.
				global::AcDbSweepOptions.AlignOption ret_val = global::Module1.aeuc(GetImpObj());
				global::System.GC.KeepAlive(this);
				return (global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsAlignOption)ret_val;
			}
		}

		/// <summary>
		/// true if the profile should be aligned perpendicular to the path at its start point
		/// </summary>
		public unsafe bool AlignStart
		{
			// The native flag is a one-byte bool, so it is marshalled as U1 rather than as the
			// four-byte default.
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = global::Module1.aeub(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// true if the profile should bank to the direction that the path curvature would push it for regions that are tangent continuous with corner joints
		/// </summary>
		public unsafe bool Bank
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = global::Module1.aetz(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// true if the profile and sweep path should be checked for self-intersections
		/// </summary>
		public unsafe bool CheckIntersections
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = global::Module1.aety(GetImpObj());
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Check if the specified Entity can be used as a sweep curve
		/// </summary>
		public global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsCheckSweepCurveOut CheckSweepCurve(global::Autodesk.AutoCAD.DatabaseServices.Entity sweepEnt, bool displayErrorMessages)
		{
			// This method only passes its arguments to the constructor of the returned object.
			return new global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsCheckSweepCurveOut(this, sweepEnt, displayErrorMessages);
		}

		/// <summary>
		/// Check if the specified Entity can be used as a sweep path curve
		/// </summary>
		public unsafe void CheckPathCurve(global::Autodesk.AutoCAD.DatabaseServices.Entity pathEnt, bool displayErrorMessages)
		{
			// A rejected path throws instead of returning a status. Returning normally means the
			// native check reported OK.
			int es;
			global::AcDbEntity* ptr_pathEnt;
			{
				// A null pathEnt throws NullReferenceException here, before any native call is
				// made.
				global::System.IntPtr __ptr_pathEnt = pathEnt.UnmanagedObject;
				ptr_pathEnt = (global::AcDbEntity*)__ptr_pathEnt.ToPointer();
			}

			es = (int)global::Module1.aetu(this.GetImpObj(), ptr_pathEnt, displayErrorMessages);

			// Every status other than OK, warnings included, is turned into a managed exception.
			if (es != (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.OK)
				global::Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(es);
			global::System.GC.KeepAlive(this);
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			global::AcDbSweepOptions* obj = this.GetImpObj();
			// A null pointer means no native object is attached, so nothing is released.
			if(obj is not null)
			{
				// This call must come before the memory is freed, because obj no longer points to
				// a live object afterwards.
				global::Module1.acno(obj);
				global::Module1.delete(obj, 8ul);
			}
			global::System.GC.KeepAlive(this);
		}


	}
	/// <summary>
	/// The object which is used to build
	/// SweepOptions objects.
	/// </summary>
	public class SweepOptionsBuilder
	{
		/// <summary>
		/// Each setter below writes straight into this instance through its native pointer. Each
		/// getter reads back through the SweepOptions properties, so a value set here can be read
		/// back at once.
		/// </summary>
		private global::Autodesk.AutoCAD.DatabaseServices.SweepOptions m_value = null;

		/// <summary>
		/// Constructor for the builder class which copies values
		/// from a SweepOptions object.
		/// </summary>
		public SweepOptionsBuilder(global::Autodesk.AutoCAD.DatabaseServices.SweepOptions value)
		{
			this.m_value = new global::Autodesk.AutoCAD.DatabaseServices.SweepOptions(value);
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SweepOptionsBuilder()
		{
			this.m_value = new global::Autodesk.AutoCAD.DatabaseServices.SweepOptions();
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
				global::Module1.acnm(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The draft distance of the start point, in drawing units, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Distance)]
		public unsafe double StartDraftDist
		{ 
			get
			{
				double ret_val = this.m_value.StartDraftDist;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				global::Module1.aett(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The draft distance of the end point, in drawing units, for this feature.
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Distance)]
		public unsafe double EndDraftDist
		{ 
			get
			{
				double ret_val = this.m_value.EndDraftDist;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				global::Module1.aets(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The angle, in degrees, to twist along the sweep route.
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
				global::Module1.aetr(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Scale factor for the end section as a percentage of the maximum dimension of the profile. Valid values are between .0000001 and 100. 
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Unitless)]
		public unsafe double ScaleFactor
		{ 
			get
			{
				double ret_val = this.m_value.ScaleFactor;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			// The summary gives the valid range, for example 0.5 is inside it and 0 is not.
			// Nothing on the managed side checks the value before it is passed on.
			set
			{
				global::Module1.aetq(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The angle used for 'AlignAtEnd'.  The profile is rotated by the align angle about the profile normal then made perpendicular to the path end tangent by rotating about the cross product of the normal and path end tangent. 
		/// </summary>
		[global::Autodesk.AutoCAD.Runtime.UnitType(global::Autodesk.AutoCAD.Runtime.UnitType.Angle)]
		public unsafe double AlignAngle
		{ 
			get
			{
				double ret_val = this.m_value.AlignAngle;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				global::Module1.aetp(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The methods that can be used to create a transform to align the profile to a path
		/// </summary>
		public unsafe global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsAlignOption Align
		{ 
			get
			{
				global::Autodesk.AutoCAD.DatabaseServices.SweepOptionsAlignOption ret_val = this.m_value.Align;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			set
			{
				// This is the reverse of the enum conversion in SweepOptions.Align. It relies on
				// the two enums sharing their numeric values.
				global::Module1.aeto(this.m_value.GetImpObj(), (global::AcDbSweepOptions.AlignOption)value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// true if the profile should be aligned perpendicular to the path at its start point
		/// </summary>
		public unsafe bool AlignStart
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = this.m_value.AlignStart;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				global::Module1.aetn(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The base point to use for sweeping
		/// </summary>
		public global::Autodesk.AutoCAD.Geometry.Point3d BasePoint
		{ 
			// BasePoint and the two transforms have no setters here. They report m_value as it
			// currently stands.
			get
			{
				global::Autodesk.AutoCAD.Geometry.Point3d ret_val = this.m_value.BasePoint;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// true if the profile should bank to the direction that the path curvature would push it for regions that are tangent continuous with corner joints
		/// </summary>
		public unsafe bool Bank
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = this.m_value.Bank;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				global::Module1.aetl(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// true if the profile and sweep path should be checked for self-intersections
		/// </summary>
		public unsafe bool CheckIntersections
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				bool ret_val = this.m_value.CheckIntersections;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				global::Module1.aetk(this.m_value.GetImpObj(), value);
				global::System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Transform to use for the sweeping entity
		/// </summary>
		public global::Autodesk.AutoCAD.Geometry.Matrix3d SweepEntityTransform
		{ 
			get
			{
				global::Autodesk.AutoCAD.Geometry.Matrix3d ret_val = this.m_value.SweepEntityTransform;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Transform to use for the sweep path entity
		/// </summary>
		public global::Autodesk.AutoCAD.Geometry.Matrix3d PathEntityTransform
		{ 
			// This value changes only through SetPathEntityTransform, which takes an entity rather
			// than a matrix.
			get
			{
				global::Autodesk.AutoCAD.Geometry.Matrix3d ret_val = this.m_value.PathEntityTransform;
				global::System.GC.KeepAlive(this);
				return ret_val;
			}
		}

		/// <summary>
		/// Transform to use for the sweep path entity
		/// </summary>
		public unsafe void SetPathEntityTransform(global::Autodesk.AutoCAD.DatabaseServices.Entity pathEnt, bool displayErrorMessages)
		{
			// The native call sets the path transform from pathEnt. Any status other than OK is
			// turned into a managed exception.
			int es;
			global::AcDbEntity* ptr_pathEnt;
			{
				// A null pathEnt throws NullReferenceException here, before any native call is
				// made.
				global::System.IntPtr __ptr_pathEnt = pathEnt.UnmanagedObject;
				ptr_pathEnt = (global::AcDbEntity*)__ptr_pathEnt.ToPointer();
			}

			es = (int)global::Module1.aeti(this.m_value.GetImpObj(), ptr_pathEnt, displayErrorMessages);

			if (es != (int)global::Autodesk.AutoCAD.Runtime.ErrorStatus.OK)
				global::Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(es);
			global::System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Converts this builder object to a SweepOptions object.
		/// </summary>
		public global::Autodesk.AutoCAD.DatabaseServices.SweepOptions ToSweepOptions()
		{
			// Returns a new wrapper built from m_value, never m_value itself. Later builder
			// changes therefore go only into the instance the builder keeps.
			return new global::Autodesk.AutoCAD.DatabaseServices.SweepOptions(this.m_value);
		}

	}
}
