/*
 * Wraps an existing native host services object without owning it, since false replaces
 * autoDelete, and resolves file names through NativeMethods.HostFindFile.
 */
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	internal class ImpHostApplicationServices : HostApplicationServices
	{
		internal ImpHostApplicationServices(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, false)
		{
		}

		public override string FindFile(string fileName, Database database, FindFileHint hint)
		{
			return NativeMethods.HostFindFile(fileName);
		}
	}
}
