using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using impl = Autodesk.AutoCAD.DatabaseServices.Interop;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbHostApplicationServices")]
	public abstract class HostApplicationServices : RXObject
	{
		public abstract string FindFile(string fileName, Database database, FindFileHint hint);

		internal unsafe AcDbHostApplicationServices* GetImpObj()
		{
			return (AcDbHostApplicationServices*)base.GetImpObj();
		}

		private protected HostApplicationServices(nint unmanagedObject, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObject, autoDelete)
		{
		}

		/// <summary>A host's own services: a new native services object that calls back this one.</summary>
		protected unsafe HostApplicationServices()
			: base((nint)impl.acdbNewHostApplicationServices(), true)
		{
			impl.acdbBindHostApplicationServices(GetImpObj(), this);
		}

		/// <summary>
		/// Each read wraps the process-wide services object without taking ownership, so disposing
		/// the wrapper leaves the native object alive.
		/// </summary>
		/// <summary>The registry key (under the current user) of the running product's settings.</summary>
		public virtual unsafe string UserRegistryProductRootKey
		{
			get { return impl.acdbHostServicesValue(GetImpObj(), "UserRegistryProductRootKey"); }
		}

		/// <summary>The name of the running product.</summary>
		public virtual unsafe string Product
		{
			get { return impl.acdbHostServicesValue(GetImpObj(), "Product"); }
		}

		/// <summary>The short name of the running program.</summary>
		public virtual unsafe string Program
		{
			get { return impl.acdbHostServicesValue(GetImpObj(), "Program"); }
		}

		public static unsafe HostApplicationServices Current
		{
			get
			{
				return (HostApplicationServices)RXObject.Create((nint)impl.acdbHostApplicationServices(), false);
			}
			set
			{
				// A null value is passed through to clear the registration; any nonzero status
				// becomes a managed exception.
				if (value == null)
				{
					int num = (int)impl.acdbSetHostApplicationServices(null);
					if (num != 0)
					{
						Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(num);
					}
					return;
				}
				int num2 = (int)impl.acdbSetHostApplicationServices(value.GetImpObj());
				if (num2 != 0)
				{
					Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(num2);
				}
			}
		}

		public static unsafe Database WorkingDatabase
		{
			get
			{
				AcDbHostApplicationServices* unmanagedObject = impl.acdbHostApplicationServices();
				return unmanagedObject == null ? null : Database.Create((nint)impl.acdbHostWorkingDatabase(unmanagedObject), false);
			}
			set
			{
				// Null detaches the working database; the native call returns no status, so
				// failures are not reported here.
				AcDbHostApplicationServices* unmanagedObject = impl.acdbHostApplicationServices();
				AcDbDatabase* impObj = null;
				if (value != null)
				{
					impObj = value.GetImpObj();
				}
				impl.acxo(unmanagedObject, impObj);
			}
		}
	}
}
