/*
 * Opens or creates a zip package on disk for reading and writing, and hands out streams over its
 * named XML parts, making any part that is asked for and missing. The manifest, the recording and
 * the summaries all reach their parts through GetNewStream, which either keeps a part's content
 * or, with replaceExisting, starts the part empty. Close releases the file, after which IsOpen is
 * false.
 */
using System;
using System.IO;
using System.IO.Packaging;

namespace Connectivity.Request.Runtime.Serialization
{
    /// <summary>
    /// A recording, replay summary or compatibility summary: an OPC package (a zip) whose parts
    /// are the manifest, the recorded requests and the summaries.
    /// </summary>
    internal class RequestPackage
    {
        /// <summary>
        /// The content type is given to a part only when the part is created; an existing part
        /// keeps its own.
        /// </summary>
        internal const string XML_CONTENT_TYPE = "text/xml";
        internal const string MANIFEST_PART = "/Manifest.xml";
        private const string RECORDING_PART = "/Recording.xml";
        private const string RECORD_SUMMARY_PART = "/RecordSummary.xml";
        private const string REPLAY_SUMMARY_PART = "/ReplaySummary.xml";
        private const string REPLAY_SUMMARY_TEMP_PART = "/ReplaySummaryTemp.xml";
        private const string COMPATIBILITY_SUMMARY_PART = "/CompatibilitySummary.xml";

        private Package m_package;

        private RequestPackage(string path, FileMode mode)
        {
            Path = path;
            // ReadWrite access is needed even for an opened recording, because reading a part can
            // create it when missing and summaries are written back.
            m_package = Package.Open(path, mode, FileAccess.ReadWrite);
        }

        /// <summary>
        /// A new, empty package; one at the path is replaced.
        /// </summary>
        public static RequestPackage Create(string path)
        {
            return new RequestPackage(path, FileMode.Create);
        }

        public static RequestPackage Open(string path)
        {
            return new RequestPackage(path, FileMode.Open);
        }

        public string Path { get; private set; }

        public bool IsOpen
        {
            get { return m_package != null; }
        }

        public void Close()
        {
            m_package.Close();
            m_package = null;
        }

        /// <summary>
        /// Each of these getters opens a new stream, which the caller disposes, over the part's
        /// current content, making an empty part when there is none.
        /// </summary>
        public Stream RecordingStream { get { return GetNewStream(RECORDING_PART, XML_CONTENT_TYPE, false); } }

        public Stream RecordSummaryStream { get { return GetNewStream(RECORD_SUMMARY_PART, XML_CONTENT_TYPE, false); } }

        public Stream ReplaySummaryStream { get { return GetNewStream(REPLAY_SUMMARY_PART, XML_CONTENT_TYPE, false); } }

        public Stream ReplaySummaryStreamTemp { get { return GetNewStream(REPLAY_SUMMARY_TEMP_PART, XML_CONTENT_TYPE, false); } }

        public Stream CompatibilitySummaryStream { get { return GetNewStream(COMPATIBILITY_SUMMARY_PART, XML_CONTENT_TYPE, false); } }

        public Manifest Manifest
        {
            get
            {
                using (Stream stream = GetNewStream(MANIFEST_PART, XML_CONTENT_TYPE, false))
                {
                    return Manifest.Read(stream);
                }
            }
        }

        /// <summary>
        /// The stream of the part at relPath, made when missing; replaceExisting starts an
        /// existing part over empty.
        /// </summary>
        public Stream GetNewStream(string relPath, string contentType, bool replaceExisting)
        {
            // For example, "/Manifest.xml" becomes the URI of the part with that name at the root
            // of the package.
            Uri uri = PackUriHelper.CreatePartUri(new Uri(relPath, UriKind.Relative));
            if (m_package.PartExists(uri) && replaceExisting)
                m_package.DeletePart(uri);
            // Existence is checked again after the deletion, so a replaced part is made anew with
            // contentType.
            PackagePart part = m_package.PartExists(uri) ? m_package.GetPart(uri) : m_package.CreatePart(uri, contentType);
            return part.GetStream();
        }

        /// <summary>
        /// A recording holds the recorded requests and their summary.
        /// </summary>
        public bool IsValidRecordingPackage(out string errorString)
        {
            errorString = string.Empty;
            foreach (string part in new[] { RECORDING_PART, RECORD_SUMMARY_PART })
            {
                // Both parts are checked, so a package missing both of them gets two sentences in
                // errorString.
                if (!m_package.PartExists(new Uri(part, UriKind.Relative)))
                    errorString += string.Format("The package '{0}' has no part {1}. ", Path, part);
            }
            return errorString.Length == 0;
        }

        public void DeleteReplaySummaryStreamTemp()
        {
            m_package.DeletePart(new Uri(REPLAY_SUMMARY_TEMP_PART, UriKind.Relative));
        }

        public void ReplaceReplaySummaryStream(Stream stream)
        {
            // The stream passed in is disposed when the copy ends; it is copied from its current
            // position into a summary part that was first emptied.
            using (stream)
            using (Stream summary = GetNewStream(REPLAY_SUMMARY_PART, XML_CONTENT_TYPE, true))
            {
                stream.CopyTo(summary);
            }
        }
    }
}
