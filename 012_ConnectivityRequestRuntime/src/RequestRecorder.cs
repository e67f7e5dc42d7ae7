namespace Connectivity.Request.Runtime
{
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Connectivity.Request.Runtime.Serialization;
    using Connectivity.Request.Runtime.Services;
    using Connectivity.Request.Runtime.Threading;
    using Connectivity.Request.Runtime.Util;

    /// <summary>
    /// The request recorder utility object. 
    /// You need to use a <see cref="RequestRecorder"/> object
    /// to convert a series of operations made on remote target services into a 'request'.
    /// Further you would store these requests in a special 'ize' script which can be played back, ran when needed.
    /// </summary>
    #region Usage
    /// <example>
    /// The below code demonstrated how you can create a RequestRecorder object and use it to create
    /// requests of a series of operations.
    /// Creating the recorder: <code>
    /// 
    /// RequestRecorder reqRecorder = new RequestRecorder(requestsRuntime, @".\RequestPakcage.ize");
    /// 
    /// </code>
    /// 
    /// Converting an 'action':<code>
    /// // Suppose you have a LogOnRequest class defined, which when executed logs on to a remote service and sets an alive token in the context
    /// 
    /// RequestContext logOnContext = requestRuntime.CreateContext() 
    /// // The below line will attach the session token produced by LogOn to the any new context that we will create and use. This is how you can chain different requests.
    /// logOnContext.CopyProperty(LogOnRequest.SESSION_TOKEN_PROPERTY, newContext, true);
    /// 
    /// Login user = new Login("User 1", "password");
    /// LogOnRequest logOnRequest = new LogOnRequest(user);
    /// requestRecorder.RequestExecutor.Execute(logOnContext, logOnRequest);
    /// Assert.IsNotNull(logOnContext[LogOnRequest.SESSION_TOKEN_PROPERTY]);
    /// 
    /// // Now that you have shown a 'LogOn' request, we are ready to generate a request from a 'service operation' after the logon is complete.
    /// // this will simply start a new request from the request executor of the recorder. 
    /// RequestContext reportContext = requestRecorder.RequestExecutor.CreateContext();
    /// // Copy this session token to the runtime from the current thread(context), this is what ties the requests.
    /// reportContext.CopyProperty(LogOnRequest.SESSION_TOKEN_PROPERTY, reportContext, true);
    /// 
    /// NewUserAuthorizationReport authReport = new NewUserAuthorizationReport(user);
    /// requestRecorder.RequestExecutor.Execute(reportContext, authReport);
    /// 
    /// requestRecorder.Close();
    /// XmlDocument doc = new XmlDocument();
    /// doc.Load(@".\RequestStream.ize");
    /// Assert.AreEqual(2, doc.GetElementsByTagName(RequestWrapperElements.NEW_REQUEST_ELEMENT_NAME).Count);
    /// 
    /// </code>
    /// 
    /// IMP NOTE: Once you have started the recorder object (via it's constructor) and 
    /// are recording 'requests', if any recording 'failure/issue occurs' recording stops but the actual remote service aciton will
    /// continue to execute without the recorder further messing up.
    /// </example>
    #endregion
    public class RequestRecorder : RequestExecutorNotification
    {
        /// <summary>
        /// The start and end tags are written straight to the recording stream outside any XML
        /// writer, so the request fragments between them form one document only when both are
        /// written.
        /// </summary>
        private const string REQUESTS_START_ELEMENT = "<Requests>";
        private const string REQUESTS_END_ELEMENT = "</Requests>";
        /// <summary>
        /// Context property key that carries the lock state seen before execution through to
        /// PostRequestExecution, so one request is recorded or skipped as a whole even if a lock is
        /// taken or released while it runs.
        /// </summary>
        private const string IS_RECORD_LOCKED = "IsRecordLocked";

        private RequestRuntime m_runtime;
        // The package containing manifest, request
        private RequestPackage m_package;
        private string m_requestRecordingPath = string.Empty;
        // The executor that actually employs the recorder and produces a request
        private RequestExecutor m_executor;

        private bool m_isForRebaseline = false;
        private Stream m_recordingStream;
        private RecordSummary m_recordedRequests;
        /// <summary>
        /// Counts requests handed to Record; zero means the start tag has not been written yet. It
        /// is also written into the manifest as the execution count.
        /// </summary>
        private long m_numRequests;
        private JobQueue m_IOJobs;
        private ScriptEventArgs m_scriptContext;
        private bool m_recordingClosed;
        private bool m_recordingEnabled = true;

        private List<RequestRecorderLock> m_recorderLocks = new List<RequestRecorderLock>();
        private ReaderWriterLockSlim m_recorderLockSlim = new ReaderWriterLockSlim();

        /// <summary>
        /// Creating the package, the job queue and the script-begin event all happen here, so a
        /// recorder is live as soon as it exists; Close must run to end the script and release the
        /// package.
        /// </summary>
        internal RequestRecorder(RequestRuntime runtime, RuntimeServiceManager serviceManager, string requestRecordingPath, bool isForRebaseline)
        {
            this.m_requestRecordingPath = requestRecordingPath;

            this.m_runtime = runtime;
            this.m_package = RequestPackage.Create(requestRecordingPath);
            this.m_recordingStream = this.m_package.RecordingStream;
            this.m_recordedRequests = new RecordSummary();
            this.m_IOJobs = new JobQueue();
            this.m_scriptContext = new ScriptEventArgs(ScriptType.Record, requestRecordingPath);

            // The executor is given this recorder as its notification target, so every Execute
            // call on it passes through the Pre/Post hooks below.
            this.m_executor = new RequestExecutor(this.m_runtime, serviceManager, this);

            this.m_isForRebaseline = isForRebaseline;
            this.Properties = new RuntimeProperties();
            this.m_runtime.FireScriptBeginEvent(this.m_scriptContext);
        }

        /// <summary>
        /// Gets the overarching recorsing path for the recorder.
        /// </summary>
        public string RecordingPath
        {
            get { return m_requestRecordingPath; }
        }

        /// <summary>
        /// Gets the request executor that the request recroder uses to execute and create a request out of a remote operation.
        /// You need to call the Execute method on this property for the recorder to actually start recording.
        /// </summary>
        public RequestExecutor RequestExecutor 
        {
            get { return m_executor; }
        }

        /// <summary>
        /// Gets or sets the runtime properties of the current Recording session.
        /// </summary>
        public RuntimeProperties Properties { get; internal set; }

        /// <summary>
        /// Sets the properties.
        /// </summary>
        /// <param name="props">The props.</param>
        public void SetProperties(RuntimeProperties props)
        {
            this.Properties = props;
            this.WriteManifest();
        }

        /// <summary>
        /// Gets/sets whether or not recording is enabled. Recording is disabled when a failure
        /// that is not a request execution failure occurs.
        /// </summary>
        public bool RecordingEnabled
        {
            get { return m_recordingEnabled; }
            private set { m_recordingEnabled = value; }
        }

        /// <summary>
        /// Opens the package only when it is closed and closes it again afterwards, leaving the
        /// open state as it found it; a package that was already open stays open.
        /// </summary>
        private void WriteManifest()
        {
            if (this.m_package == null)
            {
                throw new Exception("Record script does not exist.");
            }

            bool isOpen = this.m_package.IsOpen;
            if (!isOpen)
            {
                this.m_package = RequestPackage.Open(this.m_package.Path);
            }

            try
            {
                // The request count is written as an internal property just before the manifest is
                // built, so the manifest always shows the count at the time of writing.
                this.Properties.AddInternalProperty("Manifest.RequestExecutions", m_numRequests.ToString());
                Manifest manifest = new Manifest(this.Properties);
                manifest.WriteToPackage(this.m_package);
            }
            finally
            {
                if (!isOpen)
                {
                    this.m_package.Close();
                }
            }
        }

        /// <summary>
        /// Adds a stream to the package.
        /// </summary>
        /// <param name="relPath">The relative path in the package.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <returns></returns>
        public Stream AddStream(string relPath, string contentType)
        {
            if (this.m_package == null)
            {
                throw new Exception("Record script does not exist.");
            }

            // A closed package is reopened, and it stays open afterwards so the returned stream
            // can still be written; the caller must get Close called later.
            if (!this.m_package.IsOpen)
            {
                this.m_package = RequestPackage.Open(this.m_package.Path);
            }

            return this.m_package.GetNewStream(relPath, contentType, true);
        }

        /// <summary>
        /// Close the recording and stops the recording.
        /// </summary>
        /// <remarks>If a recording has been stopped manually or because of an error, Close() is called to write out and close the stream(s).</remarks>
        public void Close()
        {
            // A second Close only closes a package that was reopened since, for example by
            // AddStream, and skips the rest so the end tag and events are never written twice.
            if (m_recordingClosed)
            {
                // It has already been closed - and the record script already cleans this up, but the RequestRecorder
                // can be used outside of a script, in which case this call would be required (multiple calls are a no-op).
                if (this.m_package != null && this.m_package.IsOpen)
                {
                    this.m_package.Close();
                }

                return;
            }

            this.m_recordingClosed = true;
            // Shutdown waits for queued record jobs to finish, so every request is in the stream
            // and the summary before the manifest and end tag are written.
            this.m_IOJobs.Shutdown();
            this.WriteManifest();

            // Not a 'Job' because we aren't modifying state
            if (this.m_numRequests == 0)
            {
                this.WriteToRecordingStream(REQUESTS_START_ELEMENT + Environment.NewLine);
            }

            this.WriteToRecordingStream(REQUESTS_END_ELEMENT);
            // The recording stream is closed before the summary is written to the package, and the
            // package is closed last.
            this.m_recordingStream.Close();
            this.m_recordedRequests.WriteToPackage(this.m_package);
            this.m_package.Close();

            this.m_runtime.FireScriptEndEvent(this.m_scriptContext);
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <param name="throwOnError">if set to <c>true</c> [throw on error].</param>
        /// <returns></returns>
        public bool Delete(bool throwOnError)
        {
            bool isDeleted = false;
            try
            {
                // Only a closed package is deleted; while it is open nothing happens and false is
                // returned without an exception.
                if (this.m_package != null && !m_package.IsOpen)
                {
                    File.Delete(m_package.Path);
                    isDeleted = true;
                }
            }
            catch
            {
                if (throwOnError)
                {
                    throw;
                }
            }
            return isDeleted;
        }

        internal void Record(RequestContext rc, IRequest req)
        {
            // The start tag is written on the first recorded request only; for a session with no
            // requests Close writes it.
            if (this.m_numRequests == 0)
            {
                this.WriteToRecordingStream(REQUESTS_START_ELEMENT + Environment.NewLine);
            }

            // The count goes up here, on the calling thread, before the job runs, so the manifest
            // count can be ahead of the written data until the queue is shut down.
            this.m_numRequests++;
            
            // Serialize the request class
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.OmitXmlDeclaration = true;
            // Fragment conformance with no declaration lets each request be written as a bare
            // element inside the shared Requests root.
            writerSettings.ConformanceLevel = ConformanceLevel.Fragment;
            writerSettings.Indent = true;
            StringBuilder reqXML = new StringBuilder();

            using (XmlWriter xmlWriter = XmlWriter.Create(reqXML, writerSettings))
            {
                RequestSerializer reqSerializer = new RequestSerializer();
                reqSerializer.Serialize(rc, req, xmlWriter);
            }

            // Essentially record an instance count
            RequestExecution rqE = new RequestExecution(rc);

            // Serialization happens now on the caller's thread while the context is current; only
            // the stream write and the summary update are deferred to the queue.
            this.m_IOJobs.Submit(new RequestRecordJob(this, reqXML, rqE));
        }

        #region RequestExecutor Notifications

        internal override ScriptEventArgs ScriptEventArgs
        {
            get { return this.m_scriptContext; }
        }

        internal override bool PreRequestExecution(RequestContext rc, IRequest req)
        {
            // When rebaselining, the hooks still run and record, but the executor is told not to
            // execute the request.
            bool shouldExecute = (this.m_isForRebaseline ? false : true);

            if (!RecordingEnabled)
            {
                return shouldExecute;
            }

            // The lock state is read twice, here and in the next check, and the two reads can
            // differ if another thread changes the locks between them.
            rc.SetProperty(RequestRecorder.IS_RECORD_LOCKED, this.IsRequestRecordingLocked());

            if (!this.IsRequestRecordingLocked())
            {
                try
                {
                    RequestSerializer reqSerializer = new RequestSerializer();
                    string writeInputData = reqSerializer.GetWriteInputData(rc, req);
                    rc.SetProperty("WriteInputData", writeInputData);
                }
                catch (Exception poe)
                {
                    // The failure is stored on the request instance before it is rethrown, so the
                    // cause of the input-data failure stays with the request.
                    rc.RequestInstance.InputDataException = new RequestRuntimeException("Writing input data for request failed.",
                        poe, rc.RequestArgs, RequestRuntimeExceptionEnum.WriteRequestInputXML);
                    throw;
                }
            }

            return shouldExecute;
        }

        internal override void PostRequestExecution(RequestContext rc, IRequest req, ref RequestResultEventArgs reqResultEventArgs)
        {
            if (!RecordingEnabled)
            {
                return;
            }

            // Uses the lock state stored before execution, so this cast needs PreRequestExecution
            // to have set the property whenever recording is enabled.
            bool isRecordingLocked = (bool)rc.GetProperty(RequestRecorder.IS_RECORD_LOCKED);

            if (!isRecordingLocked)
            {
                this.Record(rc, req);

                // Throw on failure after record, otherwise the actual failure gets recorded (it is thrown by the executor immediately after PostRequestExecution).
                // If a replay encounters a failure, an exception will be thrown by the executor immediately after PostRequestExecution.
                if (rc.RequestInstance.TopMostException() != null && rc.RequestInstance.ExecutionException == null)
                {
                    throw rc.RequestInstance.TopMostException();
                }
            }
        }

        internal override void ExceptionOccurred(Exception ex, bool isRequestExecutionException)
        {
            if (!RecordingEnabled)
            {
                return;
            }

            // Execution failures are handled by PostRequestExecution()
            if (ex != null && !isRequestExecutionException)
            {
                this.RecordingEnabled = false;

                if (ex is RequestRuntimeException)
                {
                    ((RequestRuntimeException)ex).IsRecording = true;
                }

                // The exception is kept in the summary so the written package shows why recording
                // stopped.
                this.m_recordedRequests.RecordingStoppedException = ex;
            }
        }

        internal override void ExecutorClose()
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Creates a recorder 'lock'.
        /// A recorder lock is a mechanism through which you can pause the recording and give it resume at
        /// will. This method however takes atomic locks. So every call to create a recorder lock creates a new lock
        /// which pasues the recording. See <see cref="Dispose()"/> method of the recorder lock.
        /// </summary>
        /// <returns>
        /// A <see cref="RequestRecorderLock"/> object.
        /// </returns>
        public RequestRecorderLock CreateRecorderLock()
        {
            // Each lock has its own Guid, so locks are counted separately and recording stays
            // paused until every lock is released.
            RequestRecorderLock rrLock = new RequestRecorderLock(this);

            this.m_recorderLockSlim.EnterWriteLock();
            try
            {
                this.m_recorderLocks.Add(rrLock);
            }
            finally
            {
                this.m_recorderLockSlim.ExitWriteLock();
            }

            return rrLock;
        }

        /// <summary>
        /// Releases the recorder lock that was created with the <see cref="CreateRecorderLock()"/> method. 
        /// See <see cref="Dispose()"/> method of the recorder lock.
        /// </summary>
        /// <param name="recorderlock">The recorderlock object received after calling the <see cref="CreateRecorderLock()"/></param>
        /// <returns>Whether or not the operation was successful.</returns>
        public bool ReleaseRecorderLock(RequestRecorderLock recorderlock)
        {
            if (recorderlock == null)
            {
                return false;
            }

            bool flag;
            this.m_recorderLockSlim.EnterWriteLock();
            try
            {
                // Remove uses the Guid equality of the lock, so releasing the same lock twice
                // returns false the second time.
                flag = this.m_recorderLocks.Remove(recorderlock);
            }
            finally
            {
                this.m_recorderLockSlim.ExitWriteLock();
            }

            return flag;
        }

        /// <summary>
        /// Returns whether the recroder is locked or not.
        /// </summary>
        /// <returns>If the recorder is locked or not.</returns>
        public bool IsRequestRecordingLocked()
        {
            this.m_recorderLockSlim.EnterReadLock();
            try
            {
                return this.m_recorderLocks.Count > 0;
            }
            finally
            {
                this.m_recorderLockSlim.ExitReadLock();
            }
        }

        private void WriteToRecordingStream(string dataStr)
        {
            // Uses the system default code page, the same one the record job uses, so all parts of
            // the stream share one encoding.
            byte[] recordData = System.Text.Encoding.Default.GetBytes(dataStr);
            this.m_recordingStream.Write(recordData, 0, recordData.Length);
        }

        #region Recording helper classes

        /// <summary>
        /// Single request record job.
        /// </summary>
        private class RequestRecordJob : Job
        {
            private RequestRecorder m_reqRecorder;
            private StringBuilder m_reqRecordingData;
            private RequestExecution m_reqExecution;

            public RequestRecordJob(RequestRecorder reqRecorder, StringBuilder reqRecData, RequestExecution reqExecution)
                : base(null, null)
            {
                this.m_reqRecorder = reqRecorder;
                this.m_reqRecordingData = reqRecData;
                this.m_reqExecution = reqExecution;
            }

            /// <summary>
            /// Runs on the job queue thread; the queue runs jobs one at a time, so stream writes
            /// and summary updates are not interleaved.
            /// </summary>
            protected override void OnExecute(Job.JobPercentCompleteHandler percentComplete)
            {
                // First dump the request data to the stream
                byte[] recordData = Encoding.Default.GetBytes(this.m_reqRecordingData.ToString() + Environment.NewLine);
                this.m_reqRecorder.m_recordingStream.Write(recordData, 0, recordData.Length);

                // Next update the request execution summary
                RequestClass reqClass = this.m_reqRecorder.m_recordedRequests.GetOrAddRequestClass(this.m_reqExecution.RequestClass);
                // Counts the run per request class and then in the overall summary, both with the
                // same execution time.
                reqClass.IncrementInstanceExecution(this.m_reqExecution.ExecutionTime);
                // Finally update the execution count in the RecordSummary
                this.m_reqRecorder.m_recordedRequests.IncrementExecutionCount(this.m_reqExecution.ExecutionTime);
            }
        }

        #endregion
    }

    /// <summary>
    /// The Recorder lock that is the return value of the 'CreateRecorderLock()' method. 
    /// The 'Lock' is actually a resource usage tracking utility that
    /// stops the recorder from recording the actions if within a <see cref="System.IDisposable"/> instance this lock
    /// object is open for another operation.
    /// </summary>
    public class RequestRecorderLock : IDisposable
    {
        private RequestRecorder m_reqRecorder;
        private StackTrace m_stackTrace;
        private Guid m_id = Guid.NewGuid();

        internal RequestRecorderLock(RequestRecorder reqRecorder)
        {
            this.m_reqRecorder = reqRecorder;
            // Holds the call stack at creation, which shows where a lock that was never released
            // was taken.
            this.m_stackTrace = new StackTrace();
        }

        /// <summary>
        /// Releases the recorder lock. The recorder releases the recorder lock on 'Dispose()' call
        /// making the recroder to resume recording.
        /// </summary>
        public void Dispose()
        {
            // Disposing a lock that was already released does no harm; the removal just returns
            // false.
            this.m_reqRecorder.ReleaseRecorderLock(this);
        }

        /// <summary>
        /// Determines the specified object is equal to this lock object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if the object is equal; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            RequestRecorderLock rrLock = obj as RequestRecorderLock;
            if (rrLock == null)
            {
                return false;
            }

            return (this.m_id == rrLock.m_id);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.m_id.GetHashCode();
        }
    }
}
