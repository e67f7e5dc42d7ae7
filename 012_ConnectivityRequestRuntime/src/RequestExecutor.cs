using System;
using System.Diagnostics;
using System.Threading;
using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// Runs requests, raising the runtime's request begin and end events around each; a recorder
    /// or player given as notification target sees each run before and after it.
    /// </summary>
    public class RequestExecutor
    {
        private RequestRuntime m_runtime;
        private RuntimeServiceManager m_serviceManager;
        private RequestExecutorNotification m_notification;

        internal RequestExecutor(RequestRuntime runtime, RuntimeServiceManager serviceManager)
            : this(runtime, serviceManager, null) { }

        internal RequestExecutor(RequestRuntime runtime, RuntimeServiceManager serviceManager, RequestExecutorNotification notification)
        {
            m_runtime = runtime;
            m_serviceManager = serviceManager;
            m_notification = notification;
        }

        public void Execute(IRequest request)
        {
            Execute(request, new RequestInstance(Guid.NewGuid()));
        }

        /// <summary>
        /// A failure of the request is kept on the instance and thrown after the notification
        /// target has seen it (unless the target says not to, as a replay does); failures of the
        /// target itself are thrown at once.
        /// </summary>
        public void Execute(IRequest request, RequestInstance instance)
        {
            ScriptEventArgs scriptArgs = m_notification != null ? m_notification.ScriptEventArgs : new ScriptEventArgs(ScriptType.None, string.Empty);
            RequestEventArgs requestArgs = new RequestEventArgs(request);
            requestArgs.SetAttributes(scriptArgs, instance.Id, Thread.CurrentThread.ManagedThreadId);
            RequestContext rc = new RequestContext(m_serviceManager, requestArgs, instance);

            m_runtime.FireRequestBeginEvent(requestArgs);
            RequestResultEventArgs resultArgs = null;
            try
            {
                bool execute = true;
                try
                {
                    if (m_notification != null)
                        execute = m_notification.PreRequestExecution(rc, request);
                }
                catch (Exception ex)
                {
                    m_notification.ExceptionOccurred(ex, false);
                    throw;
                }

                if (execute)
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    try
                    {
                        request.Execute(rc);
                    }
                    catch (Exception ex)
                    {
                        instance.ExecutionException = ex as RequestRuntimeException ??
                            new RequestRuntimeException(ex.Message, ex, requestArgs, RequestRuntimeExceptionEnum.ExecuteRequest);
                        if (m_notification != null)
                            m_notification.ExceptionOccurred(instance.ExecutionException, true);
                    }
                    instance.ExecutionTime = watch.Elapsed;
                }

                resultArgs = new RequestResultEventArgs(scriptArgs, requestArgs, rc);
                if (m_notification != null)
                    m_notification.PostRequestExecution(rc, request, ref resultArgs);
            }
            finally
            {
                m_runtime.FireRequestEndEvent(resultArgs ?? new RequestResultEventArgs(scriptArgs, requestArgs, rc));
            }

            if (instance.ExecutionException != null && (m_notification == null || m_notification.ThrowExecutionException))
                throw instance.ExecutionException;
        }

        /// <summary>
        /// Ends the run of a recorder's executor (closes the recording).
        /// </summary>
        public void Close()
        {
            if (m_notification != null)
                m_notification.ExecutorClose();
        }
    }

    /// <summary>
    /// What a recorder or player does around each request its executor runs.
    /// </summary>
    public abstract class RequestExecutorNotification
    {
        internal abstract ScriptEventArgs ScriptEventArgs { get; }

        /// <summary>
        /// Whether the executor throws a request's failure after PostRequestExecution.
        /// </summary>
        internal virtual bool ThrowExecutionException
        {
            get { return true; }
        }

        /// <summary>
        /// Returns whether the request is to run.
        /// </summary>
        internal abstract bool PreRequestExecution(RequestContext rc, IRequest req);

        internal abstract void PostRequestExecution(RequestContext rc, IRequest req, ref RequestResultEventArgs reqResultEventArgs);

        internal virtual void ExceptionOccurred(Exception ex, bool isRequestExecutionException) { }

        internal virtual void ExecutorClose() { }
    }
}
