/*
 * Writes the XML summaries that a recording and a replay leave in a request package. Both classes
 * fill in the hooks of RequestSummary: the start element, content before the request classes and
 * content after them. WriteToPackage opens the package's stream for that summary and writes into
 * it through WriteXmlToStream. The caller sets a ReplaySummary's IsCompatible, WarningsExist,
 * ReplayException and RequestExecutionsStream before writing, because the attributes and children
 * are taken from them only at write time.
 */
using System;
using System.IO;
using System.Xml;

namespace Connectivity.Request.Runtime.Serialization
{
    /// <summary>
    /// The request classes a recording ran: &lt;RecordSummary&gt;, with the failure that stopped the
    /// recording if one did.
    /// </summary>
    internal class RecordSummary : RequestSummary
    {
        public Exception RecordingStoppedException { get; set; }

        public override void OnWriteStartElement(XmlWriter writer)
        {
            writer.WriteStartElement("RecordSummary");
        }

        public override void OnWritePostRequestClasses(XmlWriter writer)
        {
            // With no failure nothing is written here, so the summary of a recording that ran to
            // the end has no RecordingStopped element, and only the failure's message is kept.
            if (RecordingStoppedException != null)
                writer.WriteElementString("RecordingStopped", RecordingStoppedException.Message);
        }

        public void WriteToPackage(RequestPackage package)
        {
            // The stream comes from the package and is disposed when the write ends, also when the
            // write throws.
            using (Stream stream = package.RecordSummaryStream)
            {
                WriteXmlToStream(stream);
            }
        }
    }

    /// <summary>
    /// The outcome of a replay: &lt;ReplaySummary Script Success ...&gt; with the failure (or an empty
    /// ReplayFailure), the request classes replayed and each request execution.
    /// </summary>
    internal class ReplaySummary : RequestSummary
    {
        private const string REPLAY_FAILURE_ELEMENT = "ReplayFailure";

        private string m_recordingPath;
        private string m_replayPath;

        public ReplaySummary(string recordingPath, string replayPath)
        {
            m_recordingPath = recordingPath;
            // A null replay path is stored as empty.
            m_replayPath = replayPath ?? string.Empty;
            // A summary counts as compatible until the caller says otherwise.
            IsCompatible = true;
        }

        public bool IsCompatible { get; set; }

        public bool WarningsExist { get; set; }

        public Exception ReplayException { get; set; }

        /// <summary>
        /// The request executions written during the replay; read and closed when the summary is
        /// written.
        /// </summary>
        public Stream RequestExecutionsStream { get; set; }

        public override void OnWriteStartElement(XmlWriter writer)
        {
            writer.WriteStartElement("ReplaySummary");
            writer.WriteAttributeString("Script", m_recordingPath);
            writer.WriteAttributeString("Replay", m_replayPath);
            // Success needs both no replay failure and compatibility; for example, no exception
            // with IsCompatible false writes Success="False" IsCompatible="False".
            writer.WriteAttributeString("Success", (ReplayException == null && IsCompatible).ToString());
            writer.WriteAttributeString("IsCompatible", IsCompatible.ToString());
            writer.WriteAttributeString("Warnings", WarningsExist.ToString());
        }

        public override void OnWritePreRequestClasses(XmlWriter writer)
        {
            // An empty ReplayFailure element stands for no failure, so the element is present in
            // either case.
            if (ReplayException == null)
            {
                writer.WriteStartElement(REPLAY_FAILURE_ELEMENT);
                writer.WriteEndElement();
            }
            else
            {
                WriteRequestFailure(writer, ReplayException, false);
            }
        }

        public override void OnWritePostRequestClasses(XmlWriter writer)
        {
            writer.WriteStartElement("RequestExecutions");
            if (RequestExecutionsStream != null)
            {
                // Disposing the reader also closes the executions stream, and reading starts at
                // the stream's current position.
                using (StreamReader reader = new StreamReader(RequestExecutionsStream))
                {
                    // The text is copied without escaping, so the stream has to hold XML that fits
                    // inside RequestExecutions.
                    writer.WriteRaw(reader.ReadToEnd());
                }
            }
            // The RequestExecutions element is written even without a stream, and it is empty in
            // that case.
            writer.WriteEndElement();
        }

        /// <summary>
        /// &lt;ReplayFailure Type PostReplay&gt;&lt;Message&gt;...&lt;/Message&gt;&lt;/ReplayFailure&gt;; postReplay marks a
        /// failure found after the replay ended.
        /// </summary>
        public static void WriteRequestFailure(XmlWriter writer, Exception ex, bool postReplay)
        {
            // Only the exception's type name and message are kept; its inner exception is not
            // written.
            writer.WriteStartElement(REPLAY_FAILURE_ELEMENT);
            writer.WriteAttributeString("Type", ex.GetType().FullName);
            writer.WriteAttributeString("PostReplay", postReplay.ToString());
            writer.WriteElementString("Message", ex.Message);
            writer.WriteEndElement();
        }

        public void WriteToPackage(RequestPackage package)
        {
            using (Stream stream = package.ReplaySummaryStream)
            {
                WriteXmlToStream(stream);
            }
        }
    }
}
