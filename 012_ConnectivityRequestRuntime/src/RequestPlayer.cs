/*
 * Replays a recorded request package. Play opens the recording, reads its XML stream of requests,
 * deserializes each one and runs it through a RequestExecutor that was given this player as its
 * notification object. PostRequestExecution compares each outcome with the recorded exception or
 * runs request validation, then Record queues a RequestReplayJob. That job appends the execution
 * XML to a temporary stream and updates counts in the shared ReplaySummary. Play's finally block
 * shuts the job queue down before writing the manifest and summary into the replay summary package
 * and closing it. SetPostReplaySummaryError can later reopen that closed package to rewrite its
 * failure placeholders.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using Connectivity.Request.Runtime.Serialization;
using Connectivity.Request.Runtime.Services;
using Connectivity.Request.Runtime.Util;
using Connectivity.Request.Runtime.Threading;

namespace Connectivity.Request.Runtime
{
    public class RequestPlayer : RequestExecutorNotification
    {
        /// <summary>
        /// Overwritten by the constructor; when false, Deserialize is told to skip result checks
        /// and PostRequestExecution skips ValidateRequest.
        /// </summary>
        private bool m_validateResults = true;

        /// <summary>
        /// Request script player
        /// </summary>
        /// <param name="serviceManager"></param>
        internal RequestPlayer(RequestRuntime runtime, RuntimeServiceManager serviceManager, string requestRecordingPath, string replaySummaryPath, bool checkCompatibility, bool validateResults, string requestReplayPath)
        {
            m_runtime = runtime;
            m_serviceManager = serviceManager;
            m_requestRecordingPath = requestRecordingPath;
            m_scriptContext = new ReplayScriptEventArgs(requestRecordingPath);
            m_replaySummary = new ReplaySummary(requestRecordingPath, requestReplayPath);
            // Null and empty are both normalized to string.Empty, so later checks can use Length >
            // 0 without a null test; empty means Play produces no summary package.
            m_replaySummaryPath = replaySummaryPath != null && replaySummaryPath.Length > 0 ? replaySummaryPath : string.Empty;
            m_checkCompatibility = checkCompatibility;
            m_validateResults = validateResults;
            // Empty here disables the rebaseline recorder that Play would otherwise create after
            // the first request.
            m_requestReplayPath = requestReplayPath != null && requestReplayPath.Length > 0 ? requestReplayPath : string.Empty;
            Properties = new RuntimeProperties();
            // Hands this player to the executor as its RequestExecutorNotification, the base whose
            // members this class overrides below.
            m_executor = new RequestExecutor(m_runtime, m_serviceManager, this);
        }

        /// <summary>
        /// Gets the package request recording path.
        /// </summary>
        public string RecordingPath
        {
            get
            {
                return m_requestRecordingPath;
            }
        }

        /// <summary>
        /// Gets the package replay summary path.
        /// </summary>
        public string ReplaySummaryPath
        {
            get
            {
                return m_replaySummaryPath;
            }
        }

        /// <summary>
        /// Gets the package replay path
        /// </summary>
        public string ReplayPath
        {
            get
            {
                return m_requestReplayPath;
            }
        }

        public RuntimeProperties Properties { get; internal set; }

        /// <summary>
        /// Null until Play has executed a first request with a replay path set; Play sets it back
        /// to null if the replay failed.
        /// </summary>
        public RequestRecorder RequestRecorder
        {
            get
            {
                return m_rebaselineRecorder;
            }
        }

        /// <summary>
        /// Loads lazily and caches the result. If opening or reading the package throws, the error
        /// is swallowed and the empty instance created just above stays cached, so later calls do
        /// not retry.
        /// </summary>
        public RuntimeProperties RecordingProperties()
        {
            if (m_recordedProps == null)
            {
                m_recordedProps = new RuntimeProperties();
                try
                {
                    RequestPackage recordedRequestPackage = RequestPackage.Open(m_requestRecordingPath);
                    Manifest recordingManifest = recordedRequestPackage.Manifest;
                    m_recordedProps = recordingManifest.GetProperties();
                    recordedRequestPackage.Close();
                }
                catch
                {
                }
            }
            return m_recordedProps;
        }

        /// <summary>
        /// The package is created on first use only when a summary path was given, otherwise this
        /// throws. A package that Play has already closed is reopened by its path before the new
        /// stream is added.
        /// </summary>
        public Stream AddStreamToReplaySummary(string relPath, string contentType)
        {
            if (m_replaySummaryPackage == null)
            {
                if (ReplaySummaryPath.Length > 0) 
                    m_replaySummaryPackage = RequestPackage.Create(m_replaySummaryPath);
                else
                    throw new System.Exception("Replay summary package does not exist.");
            }

            if (!m_replaySummaryPackage.IsOpen)
                    m_replaySummaryPackage = RequestPackage.Open(m_replaySummaryPackage.Path);
            
            return m_replaySummaryPackage.GetNewStream(relPath, contentType, true);
        }

        /// <summary>
        /// No-op when no package exists or it is already closed.
        /// </summary>
        public void CloseReplaySummary()
        {
            if (m_replaySummaryPackage != null && m_replaySummaryPackage.IsOpen)
            {
                m_replaySummaryPackage.Close();
            }
        }

        /// <summary>
        /// Play recorded script.
        /// </summary>
        public void Play()
        {
            // Ensures ScriptEnd fires only if ScriptBegin fired; an incompatible recording or an
            // early failure fires neither.
            bool scriptBeginFired = false;

            // Request replay job is IO intensive, process in seperate IO thread
            if (m_replaySummaryPath.Length > 0)
            {
                if (m_replaySummaryPackage == null)
                    m_replaySummaryPackage = RequestPackage.Create(m_replaySummaryPath);

                // Captured before any job runs; RequestReplayJob writes each valid execution into
                // this stream through TempReplaySummaryStream.
                m_replaySummaryStreamTemp = m_replaySummaryPackage.ReplaySummaryStreamTemp;

                // Submit request replay job
                m_IOJobs = new JobQueue();

                // Create compatibility summary 
                if (m_checkCompatibility)
                {
                    // A null summary path makes the checker return its summary, which is then
                    // written into the replay summary package here instead of a separate file.
                    ScriptCompatibilityChecker checker = new ScriptCompatibilityChecker(m_serviceManager, m_requestRecordingPath, null);
                    CompatibilitySummary compatibilitySummary = checker.GetCompatibilitySummary();
                    compatibilitySummary.WriteToPackage(m_replaySummaryPackage);
                    m_replaySummary.IsCompatible = compatibilitySummary.IsCompatible;
                }
            }

            RequestPackage recordedRequestPackage = null;
            try
            {           
                // An incompatible result skips replay entirely, yet the finally block still writes
                // the summary. When the check was not run, the ReplaySummary's own value decides.
                if (m_replaySummary.IsCompatible)
                {
                    // Open script and begin replaying script
                    recordedRequestPackage = RequestPackage.Open(m_requestRecordingPath);

                    // Get recording properties for event args
                    Manifest recordedRequestManifest = recordedRequestPackage.Manifest;
                    // The manifest yields a RuntimeProperties object; its inner GetProperties
                    // gives the dictionary the event args hold.
                    m_scriptContext.RecordingProperties = recordedRequestManifest.GetProperties().GetProperties();

                    // Create Xml reader
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreComments = true;
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreProcessingInstructions = true;
                    // Fragment conformance lets the reader accept the stream without the rules it
                    // would enforce for a whole document.
                    settings.ConformanceLevel = ConformanceLevel.Fragment;

                    // Get recording stream
                    // Open handles locking out recorder access
                    using (Stream scriptStream = recordedRequestPackage.RecordingStream)
                    {
                        using (XmlReader reader = XmlReader.Create(scriptStream, settings))
                        {
                            // Deserialize and excute script contents
                            RequestContext rc = new RequestContext(m_serviceManager, null, new RequestInstance(Guid.Empty));
                            RequestSerializer serializer = new RequestSerializer();

                            // Fire script begin event
                            m_runtime.FireScriptBeginEvent(m_scriptContext);
                            // Executing is set only after ScriptBegin handlers have run, so those
                            // handlers see the earlier status.
                            m_scriptContext.ReplayStatus = ReplayScriptEventArgs.ReplayStatusEnum.Executing;
                            scriptBeginFired = true;

                            // Read root element
                            reader.Read();

                            // Read until reach end of stream
                            if (reader.Name != "Requests")
                                throw new System.Exception("Invalid Recordings.xml structure: Must begin with <Requests> element.");
                            // Steps past the <Requests> start element onto the first request.
                            reader.Read();

                            // Each pass handles one request; the loop stops at end of stream or at
                            // the closing Requests element. This relies on Deserialize advancing
                            // the reader past the request it consumed.
                            while (!reader.EOF && reader.Name != "Requests")
                            {
                                RecordedRequestInstance recordedRequestInstance = null;
                                IRequest r = serializer.Deserialize(rc, reader, out recordedRequestInstance, !m_validateResults);

                                m_executor.Execute(r, recordedRequestInstance);

                                // Create rebaseline recorder ?
                                if (m_rebaselineRecorder == null && m_requestReplayPath.Length > 0)
                                {
                                    // Created lazily on the first iteration, so a script with no
                                    // requests never creates the rebaseline package.
                                    m_rebaselineRecorder = new RequestRecorder(m_runtime, m_serviceManager, m_requestReplayPath, true);
                                }

                                // Rebaselived replay mode - execute request against rebaseline recorder
                                if (m_rebaselineRecorder != null)
                                {
                                    // In rebaseline mode each request is executed twice: once for
                                    // the replay and once more into the new recording.
                                    m_rebaselineRecorder.RequestExecutor.Execute(r, recordedRequestInstance);
                                }

                                // A non-empty warning on any request marks the whole summary as
                                // having warnings.
                                if (!string.IsNullOrEmpty(recordedRequestInstance.ValidationWarningMessage))
                                    m_replaySummary.WarningsExist = true;

                            }
                            // Reached only when the loop ends without an exception; the catch
                            // below sets the other statuses.
                            m_scriptContext.ReplayStatus = ReplayScriptEventArgs.ReplayStatusEnum.Completed;
                        }
                    }
                }    
            }
            catch (System.Exception ex)
            {
                // Stored so the finally block knows to discard the rebaseline recording and the
                // summary can report it. Cancel on the context decides between Cancelled and
                // Error, and the exception is rethrown unchanged.
                m_replaySummary.ReplayException = ex;
                if (m_scriptContext.Cancel)
                    m_scriptContext.ReplayStatus = ReplayScriptEventArgs.ReplayStatusEnum.Cancelled;
                else
                    m_scriptContext.ReplayStatus = ReplayScriptEventArgs.ReplayStatusEnum.Error;
                throw;
            }
            finally
            {
                // The recorder is always closed; after a failed replay it is also deleted and
                // cleared, so RequestRecorder returns null.
                if (m_rebaselineRecorder != null)
                {
                    m_rebaselineRecorder.Close();
                    if (m_replaySummary.ReplayException != null)
                    {
                        m_rebaselineRecorder.Delete(false);
                        m_rebaselineRecorder = null;
                    }
                }

                if (recordedRequestPackage != null)
                    recordedRequestPackage.Close();

                // Order matters: the queue is shut down first so every queued job finishes writing
                // to the temp stream and updating counts before that stream is closed and the
                // summary is written.
                if (m_replaySummaryPackage != null)
                {
                    // IO jobs should have been completed before we finished replay
                    // - fecthing replay results requires all IO jobs to be completed
                    if (m_IOJobs != null)
                        m_IOJobs.Shutdown();

                    // Add properties to replay summary manifest
                    Manifest replayManifest = new Manifest(Properties);
                    // Writes the caller-supplied Properties of this player, not the recording's
                    // properties.
                    replayManifest.WriteToPackage(m_replaySummaryPackage);

                    // Close temp request executions file         
                    m_replaySummaryStreamTemp.Close();

                    // Write replay summary manifest
                    m_replaySummary.RequestExecutionsStream = m_replaySummaryPackage.ReplaySummaryStreamTemp;
                    m_replaySummary.WriteToPackage(m_replaySummaryPackage);
                    // After this close, SetPostReplaySummaryError can reopen the package.
                    m_replaySummaryPackage.DeleteReplaySummaryStreamTemp();
                    m_replaySummaryPackage.Close();
                }

                // Fires last, after the summary package is closed, so ScriptEnd handlers see the
                // final ReplayStatus.
                if (scriptBeginFired)
                {
                    // Fire script end event
                    m_runtime.FireScriptEndEvent(m_scriptContext);
                }

            }
        }

        /// <summary>
        /// Stream that RequestReplayJob writes to on the IO queue.
        /// </summary>
        internal System.IO.Stream TempReplaySummaryStream
        {
            get
            {
                return m_replaySummaryStreamTemp;
            }
        }

        /// <summary>
        /// Record request fetching results
        /// </summary>
        /// <param name="rc"></param>
        /// <param name="req"></param>
        internal void Record(RequestContext rc, IRequest req, bool isValidExec)
        {
            // A no-op when Play was given no summary path; in that case m_IOJobs was never created
            // either.
            if (m_replaySummaryPackage == null)
                return;

            // The execution snapshot is built here on the calling thread from rc; only the
            // serialization and the counting are deferred to the job.
            RequestExecution requestExecution = new RequestExecution(rc);

            // Submit request replay job
            m_IOJobs.Submit(new RequestPlayer.RequestReplayJob(this, requestExecution, isValidExec));
        }


        /// <summary>
        /// Returns false when no package was ever created, when it is still open (for example
        /// during Play) or when ex is null. Otherwise it reopens the package and copies the summary
        /// line by line into the temp stream. Along the way it turns Success="True" into False and
        /// replaces &lt;ReplayFailure/&gt; placeholder lines with the serialized exception.
        /// </summary>
        public bool SetPostReplaySummaryError(System.Exception ex)
        {
            if (m_replaySummaryPackage == null || m_replaySummaryPackage.IsOpen)
                return false;

            if (ex == null)
                return false;

            // Add exception
            m_replaySummaryPackage = RequestPackage.Open(m_replaySummaryPath);
            m_replaySummaryStreamTemp = m_replaySummaryPackage.ReplaySummaryStreamTemp;

            // Create write settings
            System.Xml.XmlWriterSettings setting = new System.Xml.XmlWriterSettings();
            setting.OmitXmlDeclaration = true;
            setting.ConformanceLevel = ConformanceLevel.Fragment;
            setting.Indent = true;

            // Without a placeholder match the original stream is kept, so the Success flip below
            // is discarded as well.
            bool replaceStream = false; // Only replace if we have a match

            // Replace occurances of <ReplayFailure/> in replay summary
            using (XmlWriter writer = XmlWriter.Create(m_replaySummaryStreamTemp, setting))
            {
                using (StreamReader reader = new StreamReader(m_replaySummaryPackage.ReplaySummaryStream))
                {
                    bool writeLine = true;
                    string line;

                    // Read through the whole file match <ReplayFailure/> 
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Replace is a no-op on lines without the text, so every Success="True"
                        // occurrence in the file is flipped.
                        if (line.Contains("<ReplaySummary") || line.Contains("Success=\"True\""))
                            line = line.Replace("Success=\"True\"", "Success=\"False\"");

                        if (line.Contains("<ReplayFailure />") || line.Contains("<ReplayFailure/>"))
                        {
                            // Counts leading spaces: for "    <ReplayFailure />" the trimmed
                            // length is 4 shorter, giving a 4-space prefix.
                            string lineTrimmed = line.TrimStart(' ');

                            string lineSpacePrefix = string.Empty;
                            for (int spaceCount = 0; spaceCount < line.Length - lineTrimmed.Length; spaceCount++)
                            {
                                lineSpacePrefix += " ";
                            }

                            System.Xml.XmlWriterSettings setting2 = new System.Xml.XmlWriterSettings();
                            setting2.OmitXmlDeclaration = true;
                            // Auto conformance lets the fragment writer emit whatever
                            // WriteRequestFailure produces on its own.
                            setting2.ConformanceLevel = ConformanceLevel.Auto;
                            setting2.Indent = true;

                            // Create XML fragment
                            StringBuilder builder = new StringBuilder();
                            using (System.Xml.XmlWriter fragWriter = System.Xml.XmlWriter.Create(builder, setting2))
                            {
                                // Add failure data to replay summary
                                ReplaySummary.WriteRequestFailure(fragWriter, ex, true);
                            }

                            // Update current line
                            line = lineSpacePrefix + builder.ToString();
                            // Each newline inside the fragment gets the same prefix, so a
                            // multi-line failure block stays at the placeholder's indentation.
                            line = line.Replace(Environment.NewLine, Environment.NewLine + lineSpacePrefix);
                            replaceStream = true;
                        }

                        // Write line
                        string s1 = writeLine ? string.Empty : Environment.NewLine;
                        // WriteRaw writes the text unescaped, keeping the copied XML intact.
                        writer.WriteRaw(s1 + line);
                        writeLine = false;
                    }
                }
            }

            // Remove old stream add new stream if complete
            if (replaceStream)
            {
                // Swaps in the rewritten content only when a placeholder was replaced.
                m_replaySummaryPackage.ReplaceReplaySummaryStream(m_replaySummaryPackage.ReplaySummaryStreamTemp);
            }
   
            // Close summary package
            m_replaySummaryPackage.DeleteReplaySummaryStreamTemp();
            m_replaySummaryPackage.Close();
            // Returns true whenever the package was reopened, even if no placeholder was found.
            return true;
        }

        internal override ScriptEventArgs ScriptEventArgs
        {
            get
            {
                return m_scriptContext;
            }
        }

        /// <summary>
        /// True only after PreRequestExecution has seen a cancellation; nothing in this class
        /// clears it.
        /// </summary>
        internal override bool ThrowExecutionException
        {
            get
            {
                return m_replayCancelled;
            }
        }

        /// <summary>
        /// Checked before each request. On cancel it latches m_replayCancelled and throws; if the
        /// exception reaches Play's catch, Cancel is still set and the status becomes Cancelled.
        /// </summary>
        internal override bool PreRequestExecution(RequestContext rc, IRequest req)
        {
            // Check for replay cancellation
            ReplayScriptEventArgs scriptContext = rc.RequestArgs.ScriptEventArgs as ReplayScriptEventArgs;
            // Contexts whose script args are not ReplayScriptEventArgs skip the cancellation
            // check.
            if (scriptContext != null)
            {
                if (scriptContext.Cancel)
                {
                    // Replay cancelled
                    m_replayCancelled = true;
                    throw new ReplayCancelledException(rc.RequestArgs);
                }
            }
            return true;
        }

        /// <summary>
        /// Decides the outcome. Runtime and recorded exceptions that match on message and type
        /// (case-insensitive) count as success. A mismatch, or a recorded exception that did not
        /// recur, counts as failure. A runtime-only exception is rethrown. With no exception on
        /// either side, ValidateRequest decides when validation is enabled.
        /// </summary>
        internal override void PostRequestExecution(RequestContext rc, IRequest req, ref RequestResultEventArgs reqResultEventArgs)
        {
            // After cancellation nothing is recorded or validated.
            if (m_replayCancelled)
                return;

            bool executionExceptionExists = false;
            string validationFailureMessage = string.Empty;
            bool success = true;

            try
            {
                try
                {
                    RecordedRequestInstance recordedRequest = rc.RequestInstance as RecordedRequestInstance;
                    executionExceptionExists = recordedRequest.ExecutionException != null;

                    bool validateRequest = true;

                    // Match recorded exception
                    bool recordedExecutionExceptionExists = recordedRequest.RecordedExecutionExceptionMessage.Length > 0;
                    if (executionExceptionExists || recordedExecutionExceptionExists)
                    {
                        validateRequest = false;
                        success = false;
                        if (executionExceptionExists && recordedExecutionExceptionExists)
                        {
                            // Validate exception if thrown
                            if (string.Compare(recordedRequest.ExecutionException.RequestXmlMessage(), recordedRequest.RecordedExecutionExceptionMessage, true) == 0 &&
                                string.Compare(recordedRequest.ExecutionException.RequestXmlType(), recordedRequest.RecordedExceptionExceptionTypeStr, true) == 0)
                            {
                                success = true;
                            }
                        }
                        else if (executionExceptionExists)
                        {
                            // Exception thrown at runtime but not recorded in record file    
                            success = true;
                            throw recordedRequest.ExecutionException;
                        }

                    }

                    // Perform request validation
                    if (validateRequest && m_validateResults)
                    {
                        try
                        {
                            // The message out-parameter serves two uses: kept as a warning when
                            // validation passes, or carried by RequestValidationFailureException
                            // when it fails.
                            success = req.ValidateRequest(rc, ref validationFailureMessage);

                            if (success)
                            {
                                // Add validation warning message to request instance
                                recordedRequest.ValidationWarningMessage = validationFailureMessage;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // If ValidateRequest throws, success keeps its earlier true value, so
                            // the wrapped exception is not replaced in finally. Non-runtime
                            // exceptions are wrapped with the ValidateRequest kind.
                            if (!(ex is RequestRuntimeException))
                            {
                                throw new RequestRuntimeException("Validation Exception", ex, rc.RequestArgs, RequestRuntimeExceptionEnum.ValidateRequest);
                            }
                            else
                                throw;

                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
            finally
            {
                // Record
                bool fetchResults = !executionExceptionExists;
                this.Record(rc, req, fetchResults);

                // Only reached as false on paths with no exception in flight: a mismatched
                // exception, a recorded-only exception or failed validation.
                if (!success)
                    throw new RequestValidationFailureException(rc.RequestArgs, validationFailureMessage);
            }
        }

        #region Member vars
        RequestRuntime m_runtime;
        RuntimeServiceManager m_serviceManager;
        string m_requestRecordingPath;   // Path to request recording package
        RequestExecutor m_executor;
        string m_replaySummaryPath;      // Path to replay summary package
        ReplayScriptEventArgs m_scriptContext;
        /// <summary>
        /// Shared with RequestReplayJob, which updates its counts on the IO queue.
        /// </summary>
        ReplaySummary m_replaySummary;
        bool m_checkCompatibility = false;
        RequestPackage m_replaySummaryPackage;
        Stream m_replaySummaryStreamTemp; // Stream containing temporary replay summary request executions
        /// <summary>
        /// Created only when a summary path is set.
        /// </summary>
        JobQueue m_IOJobs;
        bool m_replayCancelled;
        RuntimeProperties m_recordedProps;
        RequestRecorder m_rebaselineRecorder; // Rebaseline recorded
        string m_requestReplayPath = string.Empty;   // Path to request recording package to capture replay summary requests
        #endregion


        #region Request replay job

        /// <summary>
        /// Runs on the IO job queue once per recorded request; Play's Shutdown call waits for these
        /// jobs before the summary is written.
        /// </summary>
        private class RequestReplayJob : Job
        {
            /// <summary>
            /// Passes no completion or progress callbacks to the base job.
            /// </summary>
            public RequestReplayJob(RequestPlayer reqPlayer, RequestExecution reqExecution, bool isValidExec) : base(null, null)
            {
                m_reqPlayer = reqPlayer;
                m_reqExecution = reqExecution;
                m_isValidExec = isValidExec;
            }

            protected override void OnExecute(JobPercentCompleteHandler percentComplete)
            {
                // Executions that threw are counted below but not written to the temp stream.
                if (m_isValidExec)
                {
                    // Only valid request responesesare deserialized
                    // Serialize request fethcing results with connection information (request pararameters)
                    byte[] requestExecutionBytes = Encoding.Default.GetBytes(m_reqExecution.ToXmlString() + Environment.NewLine);

                    // Write to results object - requires write lock for IO thread protection
                    m_reqPlayer.TempReplaySummaryStream.Write(requestExecutionBytes, 0, requestExecutionBytes.Length);
                }

                // Per-class statistics keyed by the request class; every job updates both these
                // and the overall execution count, valid or not.
                RequestClass requestClass = m_reqPlayer.m_replaySummary.GetOrAddRequestClass(m_reqExecution.RequestClass);
                requestClass.IncrementInstanceExecution(m_reqExecution.ExecutionTime);
                m_reqPlayer.m_replaySummary.IncrementExecutionCount(m_reqExecution.ExecutionTime);
            }

            private RequestPlayer m_reqPlayer;
            private RequestExecution m_reqExecution;
            private bool m_isValidExec = true;
        }

        #endregion



    }
}
