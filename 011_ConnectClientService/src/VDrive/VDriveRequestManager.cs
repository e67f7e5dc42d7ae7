using Connectivity.Request.Runtime;

namespace Connectivity.Request.VDrive
{
    /// <summary>
    /// Runs the content-service requests of the content explorer through one request runtime,
    /// started (its libraries and services from the client configuration) on first use.
    /// </summary>
    public class VDriveRequestManager
    {
        private static readonly object s_lock = new object();
        private static VDriveRequestManager s_instance;

        private RequestExecutor m_executor;

        private VDriveRequestManager()
        {
            RequestRuntime runtime = new RequestRuntime();
            runtime.Start();
            m_executor = runtime.CreateExecutor();
        }

        public static VDriveRequestManager Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                        s_instance = new VDriveRequestManager();
                    return s_instance;
                }
            }
        }

        /// <summary>
        /// Runs the request on this thread; its result is on the request. A failure is thrown as
        /// a RequestRuntimeException whose inner exception is the cause.
        /// </summary>
        public void Execute(IRequest request)
        {
            m_executor.Execute(request);
        }
    }
}
