using System.Xml;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// A request the runtime runs, records and replays. The class carries a RequestAttribute; a
    /// constructor without arguments (it may be private) lets a replay make it from a recording.
    /// </summary>
    public interface IRequest
    {
        void Execute(RequestContext rc);

        /// <summary>Writes what the request is given (read back by ReadInputData on replay).</summary>
        void WriteInputData(XmlWriter writer);

        /// <summary>Reads the input that WriteInputData wrote; the reader starts before its element.</summary>
        void ReadInputData(XmlReader reader);

        /// <summary>Writes the result, which a replay compares with the recorded one.</summary>
        void WriteOutputData(XmlWriter writer);

        /// <summary>
        /// Checks a replayed run against the recording (rc.RequestInstance is the
        /// RecordedRequestInstance); false fails the replay with validationMessage.
        /// </summary>
        bool ValidateRequest(RequestContext rc, ref string validationMessage);
    }

    /// <summary>
    /// A class of a request library that is told when the runtime starts and stops.
    /// </summary>
    public interface IRequestLibrary
    {
        void RequestRuntimeStart();

        void RequestRuntimeStop();
    }

    public enum ScriptType
    {
        None = 0,
        Record = 1,
        Replay = 2,
    }
}
