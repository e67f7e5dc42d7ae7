using System;
using System.IO;
using System.Xml;

using Connectivity.Request.Runtime;
using Connectivity.Request.Runtime.Services;
using Connectivity.Request.Runtime.Serialization;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// Due to the dynamical nature of the Connect platform; it is possible to record descriptions 
    /// of request classes that later have been obsoleted by the creation of a new version of that 
    /// request class. After several updates to request classes you can be left with scripts which 
    /// cannot be replayed and scripts which must undergo a manual identification process in order 
    /// to determine appropriate replacements to the request classes. 
    /// 
    /// Script Compatibility Checker is a facility to determine if a script can be played.
    /// Request library developers and script builders alike will be able to see issues more quickly 
    /// when working with outdated scripts against recent versions of the libraries that use them.
    /// It is assumed that scripts were generated against the most current version of the requests 
    /// within the same request library. This little known advanced knowledge will help you avoid pitfalls.
    /// 
    /// Script compatibility checker operates on the recorded descriptions within a script. In the event
    /// that it encounters a request class that cannot be played due to the following scenarios it
    /// will flag that particular record.
    /// 
    /// 1. There are no more request classes with the same guid
    ///     i.e. The request class description found in the recorded script is not supported by the request library
    /// 2. There are no more request classes with the same guid and version
    ///     i.e. The request class description found in the recorded script has been changed (has new supported versions)
    /// </summary>
    public class ScriptCompatibilityChecker 
    {
        private RuntimeServiceManager m_serviceManager;
        private string m_requestRecordingPath;
        private string m_compatibilitySummaryPath;

        internal ScriptCompatibilityChecker(RuntimeServiceManager serviceManager, string requestRecordingPath, string compatibilitySummaryPath)
        {
            m_serviceManager = serviceManager;
            m_requestRecordingPath = requestRecordingPath;
            m_compatibilitySummaryPath = compatibilitySummaryPath;
        }

        /// <summary>
        /// A summary package is written only when a summary path is given. The check runs either
        /// way, and its status is returned.
        /// </summary>
        public CompatibilityEnum Check()
        {
            RequestPackage package = null;
            if ( m_compatibilitySummaryPath != null && m_compatibilitySummaryPath.Length > 0 )
            {
                package = RequestPackage.Create(m_compatibilitySummaryPath);
            }
            // GetCompatibilitySummary catches its own exceptions as summary errors, so this call
            // does not throw for bad recordings.
            CompatibilitySummary compatibilitySummaryData = GetCompatibilitySummary();

            if ( package != null )
            {
                // The manifest from the runtime properties is written before the summary data, and
                // the package is closed only after both writes.
                Manifest manifest = new Manifest(m_serviceManager.RequestRuntime.Properties);
                manifest.WriteToPackage(package);
                compatibilitySummaryData.WriteToPackage(package);

                package.Close();
            }

            return compatibilitySummaryData.CompatibilityStatus;
        }

        /// <summary>
        /// Reads each recorded request class and checks it against the registry. Any failure,
        /// including opening the package, becomes an "Exception" error rather than propagating.
        /// </summary>
        internal CompatibilitySummary GetCompatibilitySummary()
        {
            CompatibilitySummary compatibilitySummary = new CompatibilitySummary(m_serviceManager, m_requestRecordingPath);
            Exception exception = null;
            RequestPackage package = null;
            try
            {
                // Open the recording package
                package = RequestPackage.Open(m_requestRecordingPath);

                // Check the validity of the file
                string errorString;
                if ( !package.IsValidRecordingPackage(out errorString) )
                {
                    compatibilitySummary.AddError("Invalid Recorded Script", errorString);
                }
                else
                {
                    // Parse the recorded requests
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.IgnoreComments = true;
                    readerSettings.IgnoreWhitespace = true;
                    readerSettings.IgnoreProcessingInstructions = true;
                    // Fragment conformance is needed because the record summary stream is written
                    // as a fragment with no XML declaration.
                    readerSettings.ConformanceLevel = ConformanceLevel.Fragment;

                    RecordSummary recordSummary = new RecordSummary();
                    using (Stream stream = package.RecordSummaryStream )
                    {
                        using (XmlReader reader = XmlReader.Create(stream, readerSettings) )
                        {
                            // If no RequestClasses element is found, no requests are checked and
                            // the summary stays compatible.
                            if ( recordSummary.MoveReaderToRequestClasses(reader) )
                            {
                                // Populate the compatibility summary class
                                RequestClass reqClass = null;
                                while ( (reqClass = recordSummary.ReadRequestClass(reader)) != null )
                                {
                                    compatibilitySummary.CheckRequest(reqClass);
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception e )
            {
                exception = e;
                // The exception text is wrapped in CDATA because WriteXml writes error values raw,
                // and unescaped markup characters would corrupt the summary.
                compatibilitySummary.AddError("Exception", "<![CDATA[" + exception.ToString() + "]]>");
            }
            finally
            {
                // The package is closed whether or not parsing succeeded.
                if ( package != null )
                {
                    // Close the package 
                    package.Close();
                }
            }

            return compatibilitySummary;
        }
    }
}
