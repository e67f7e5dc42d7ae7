using Acad = Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
	public class Utilities
	{
		/// <summary>
		/// Returns the native text for the status as a new managed string.
		/// </summary>
		public static unsafe string GetErrorStatus(ErrorStatus eStatus) { return new string(NativeMethods.acadErrorStatusText((Acad.ErrorStatus)eStatus)); }		
	}
}
