/*
 * Event argument types for script playback and request execution. ScriptEventArgs carries a script
 * type and file name, and ReplayScriptEventArgs adds a replay status, recording properties and a
 * Cancel flag. RequestEventArgs wraps the request being run; its script, instance and thread
 * details are filled through SetAttributes after construction, and its RequestAttribute is read
 * lazily from the request's class. RequestResultEventArgs bundles both argument objects with the
 * execution time and exception taken from a RequestContext.
 */
using System;
using System.Collections.Generic;
using Connectivity.Request.Runtime.Attributes;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// Event arguments for script events
    /// </summary>
    public class ScriptEventArgs : EventArgs
    {
        private ScriptType m_type = ScriptType.None;
        private string m_script = string.Empty;

        internal ScriptEventArgs(ScriptType type, string script)
        {
            m_type = type;
            m_script = script;
        }

        /// <summary>
        /// Copies only the two base values, so passing a ReplayScriptEventArgs here drops its
        /// replay-specific properties.
        /// </summary>
        internal ScriptEventArgs(ScriptEventArgs args)
        {
            m_type = args.Type;
            m_script = args.ScriptFile;
        }

        /// <summary>
        /// Gets the type of script being played
        /// </summary>
        public ScriptType Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Gets the script name being played
        /// </summary>
        public string ScriptFile
        {
            get { return m_script; }
        }
    }

    /// <summary>
    /// Replay events always report ScriptType.Replay and start with status Starting, an empty
    /// property dictionary and Cancel false.
    /// </summary>
    public class ReplayScriptEventArgs : ScriptEventArgs
    {
        internal ReplayScriptEventArgs(string script)
            : base(ScriptType.Replay, script)
        {
            RecordingProperties = new Dictionary<string, string>();
            ReplayStatus = ReplayStatusEnum.Starting;
            Cancel = false;
        }

        public Dictionary<string, string> RecordingProperties { get; internal set; }

        public ReplayStatusEnum ReplayStatus { get; internal set; }

        /// <summary>
        /// Unlike the other properties here, this one has a public setter, so subscribers can write
        /// a value back.
        /// </summary>
        public bool Cancel { get; set; }

        public enum ReplayStatusEnum
        {
            Starting = 0,
            Executing = 1,
            Completed = 2,
            Cancelled = 3,
            Error = 4,
        }
    }

    /// <summary>
    /// Event arguments for handling Request Play/Completed events
    /// The <typeref name="RequestEventArgs" /> is passed to all <see cref="RequestPlaying" /> and <see cref="RequestPlayed" /> delegates
    /// </summary>
    public class RequestEventArgs : EventArgs
    {
        /// <summary>
        /// Until SetAttributes runs, the script details are a placeholder of type None with an
        /// empty file name, and the instance id and thread id keep default values.
        /// </summary>
        public RequestEventArgs(IRequest req)
        {
            IRequest = req;
            ScriptEventArgs = new ScriptEventArgs(ScriptType.None, string.Empty);
            InstanceId = Guid.Empty;
            ExecutionThreadId = 0;
        }

        internal void SetAttributes(ScriptEventArgs scriptArgs, Guid instId, int execThreadId)
        {
            ScriptEventArgs = scriptArgs;
            InstanceId = instId;
            ExecutionThreadId = execThreadId;
        }

        /// <summary>
        /// Gets the request that generated this event
        /// </summary>
        internal IRequest IRequest { get; private set; }

        public ScriptEventArgs ScriptEventArgs { get; internal set; }

        public Guid InstanceId { get; internal set; }

        /// <summary>
        /// Gets the associating <see cref="RequestAttribute" /> for the request
        /// </summary>
        public RequestAttribute RequestAttribute
        {
            get
            {
                return _GetAttribute();
            }
        }

        public int ExecutionThreadId { get; internal set; }

        private RequestAttribute m_requestAttribute = null;
        /// <summary>
        /// Resolves the attribute on first access and caches it, so the reflection runs at most
        /// once per event object. A null request, a class without the attribute, or an exception
        /// during reflection all fall back to a placeholder attribute with an empty name and
        /// version 0, so this never returns null.
        /// </summary>
        private RequestAttribute _GetAttribute()
        {
            if (m_requestAttribute == null)
            {
                if (IRequest != null)
                {
                    try
                    {
                        //
                        // Get the class attribute for the request
                        Type requestType = IRequest.GetType();
                        // inherit is false, so an attribute declared only on a base class of the
                        // request is not found.
                        object[] attributes = requestType.GetCustomAttributes(typeof(RequestAttribute), false);
                        if (attributes != null && attributes.Length > 0)
                        {
                            m_requestAttribute = (RequestAttribute)attributes[0];
                        }
                    }
                    catch
                    {
                        // Failed to discover request attribute
                    }
                }

                // Do not know what request is asssociated
                // Create an empty one
                if (m_requestAttribute == null)
                {
                    m_requestAttribute = new RequestAttribute(string.Empty, 0, Guid.Empty.ToString());
                }
            }

            return m_requestAttribute;
        }
    }

    public class RequestResultEventArgs : EventArgs
    {
        public RequestResultEventArgs(ScriptEventArgs scriptReqArgs, RequestEventArgs requestArgs, RequestContext rc)
        {
            ScriptEventArgs = scriptReqArgs;
            RequestEventArgs = requestArgs;
            // rc and its RequestInstance must be non-null; both values are copied at construction,
            // so later changes to the instance do not show here.
            ExecutionTime = rc.RequestInstance.ExecutionTime;
            Exception = rc.RequestInstance.ExecutionException;
        }

        public ScriptEventArgs ScriptEventArgs { get; internal set; }
        public RequestEventArgs RequestEventArgs { get; internal set; }
        public TimeSpan ExecutionTime { get; internal set; }
        public Exception Exception { get; internal set; }
    }
}
