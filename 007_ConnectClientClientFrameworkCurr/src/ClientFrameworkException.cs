using System;

namespace Connect.Client.ClientFramework.Currency.Exceptions
{
	///<summary>
	/// ClientFrameworkException
	///</summary>
	public class ClientFrameworkException : ApplicationException
	{

		///<summary>
		/// Constructor for the ClientFrameworkException class.
		///</summary>
		public ClientFrameworkException() {; }

		///<summary>
		/// Constructor for the ClientFrameworkException class.
		///</summary>
		///<param name="message"> The message </param>
		public ClientFrameworkException(string message) : base(message) {; }

		///<summary>
		/// Constructor for the ClientFrameworkException class.
		///</summary>
		///<param name="format"> A format string </param>
		///<param name="paramList"> Parameter list </param> 
		public ClientFrameworkException(string format, params object[] paramList) : base(string.Format(format, paramList)) {; }

		///<summary>
		/// Constructor for the ClientFrameworkException class.
		///</summary>
		///<param name="message">message</param>
		///<param name="innerEx">inner exception</param>
		public ClientFrameworkException(string message, Exception innerEx) : base(message, innerEx) {; }

		///<summary>
		/// Constructor for the ClientFrameworkException class.
		///</summary>
		///<param name="innerEx">inner exception</param>
		///<param name="format">format</param>
		///<param name="paramList">param list</param>
		public ClientFrameworkException(Exception innerEx, string format, params object[] paramList) : base(string.Format(format, paramList), innerEx) {; }

	}
}
