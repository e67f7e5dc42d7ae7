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

		/// <summary>
		/// Each read wraps the process-wide services object without taking ownership, so disposing
		/// the wrapper leaves the native object alive.
		/// </summary>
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
