/*
 * Collects the result of checking a recorded script against the request registry and writes it as
 * XML. The checker feeds it through AddError for script-level failures and CheckRequest for each
 * recorded request class; both fold a flag into one combined CompatibilityEnum status.
 * WriteToPackage then serialises the errors and the non-matching classes, each described by a
 * RequestCompatibilityData. The abstract RequestSummary deduplicates request classes by id, totals
 * executions, writes them inside a root element supplied by a subclass, and reads them back from a
 * reader.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime.Serialization
{
    /// <summary>
    /// Represents all errors and compatibility issues from a the script check
    /// </summary>
    internal class CompatibilitySummary
    {
        #region Constants

        private const string COMPATIBILITY_SUMMARY_ELEMENT              = "CompatibilitySummary";
        private const string COMPATIBILITY_SUMMARY_SCRIPT_ELEMENT       = "Script";
        private const string COMPATIBILITY_SUMMARY_ISCOMPATIBLE_ELEMENT = "IsCompatible";

        private const string COMPATIBILITY_ISSUES_COMMENT               = "List of request classes which are not a direct compatibility match to the request libraries";
        private const string COMPATIBILITY_ISSUES_ELEMENT               = "CompatibilityIssues";
        private const string REQUEST_CLASS_ELEMENT                      = "RequestClass";
        private const string REQUEST_CLASS_ID_ATTRIBUTE                 = "Id";
        private const string REQUEST_CLASS_NAME_ATTRIBUTE               = "Name";
        private const string REQUEST_CLASS_VERSION_ATTRIBUTE            = "Version";
        private const string REQUEST_CLASS_SUPPORTED_VERSIONS_ATTRIBUTE = "SupportedVersions";
        private const string REQUEST_CLASS_COMPATIBILITY_ATTRIBUTE      = "Compatibility";

        private const string ERRORS_ELEMENT                             = "Errors";
        private const string ERROR_ELEMENT                              = "Error";
        private const string ERROR_NAME_ATTRIBUTE                       = "Name";
        private const string ERROR_DESCRIPTION                          = "Description";

        #endregion

        private IRequestRegistryService m_requestRegistry;

        private string m_requestRecordingPath = string.Empty;
        private CompatibilityEnum m_compatibilityEnum = CompatibilityEnum.Compatible;
        private List<KeyValuePair<string, string>> m_errors = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Stores only classes that are not a direct match, each with the library's
        /// supported-versions string and the status found.
        /// </summary>
        private Dictionary<RequestClass, RequestCompatibilityData> m_nonCompatibleReqClasses = new Dictionary<RequestClass, RequestCompatibilityData>();

        public CompatibilitySummary(RuntimeServiceManager serviceManager, string requestRecordingPath)
        {
            m_requestRegistry = serviceManager.GetService<IRequestRegistryService>();
            m_requestRecordingPath = requestRecordingPath;
        }

        /// <summary>
        /// Any error adds ScriptError to the status on top of the request flags already set; the
        /// pair is kept for the Errors section.
        /// </summary>
        public void AddError(string errorKey, string errorValue)
        {
            _AddCompatibilityFlag(CompatibilityEnum.ScriptError);

            m_errors.Add(new KeyValuePair<string, string>(errorKey, errorValue));
        }

        /// <summary>
        /// Example: a script records version 2 while the library class is at version 3 with
        /// supported versions "1,2,3". The versions differ, so the result is first ObsoleteRequest,
        /// and Supports(2) then turns it into DepricatedRequest. A recorded version 5 would stay
        /// ObsoleteRequest. An id the registry does not resolve gives UnknownRequest with an empty
        /// supported-versions string.
        /// </summary>
        public void CheckRequest(RequestClass reqClassToCheck)
        {
            Attributes.RequestAttribute reqAttr = RequestResolver.GetRequestAttributeFromId(m_requestRegistry, reqClassToCheck.Id.ToString());
            CompatibilityEnum compatibility = CompatibilityEnum.Compatible;
            string supportedVersions = string.Empty;

            // 2. Check Id is in the request info and there were no different versions
            // Check if the request was known
            if ( reqAttr == null )
            {
                compatibility = CompatibilityEnum.UnknownRequest;
            }
            else
            {
                supportedVersions = reqAttr.SupportedVersions;
                // Only an exact match with the current version counts as compatible; an older
                // version that is still listed produces an issue entry too.
                if ( reqAttr.Version != reqClassToCheck.Version )
                {
                    // Check if the request supports this version
                    compatibility = CompatibilityEnum.ObsoleteRequest;
                    
                    // Check if this verison is still supported
                    if ( reqAttr.Supports(reqClassToCheck.Version) )
                    {
                        compatibility = CompatibilityEnum.DepricatedRequest;
                    }
                }
            }

            // Non-compatible request class
            if ( compatibility != CompatibilityEnum.Compatible )
            {
                _AddCompatibilityFlag(compatibility);

                RequestCompatibilityData reqCompatibility = new RequestCompatibilityData(supportedVersions, compatibility);
                // Dictionary.Add throws ArgumentException if a key equal to reqClassToCheck was
                // already added.
                m_nonCompatibleReqClasses.Add(reqClassToCheck, reqCompatibility);
            }
        }

        /// <summary>
        /// OR-ing collects every kind of issue seen across calls. Clearing the Compatible bits
        /// afterwards stops the status from reading as compatible once any other flag has been
        /// added. Passing Compatible itself only ORs it in.
        /// </summary>
        private void _AddCompatibilityFlag(CompatibilityEnum flag)
        {
            m_compatibilityEnum |= flag;
            if ( flag != CompatibilityEnum.Compatible )
            {
                m_compatibilityEnum &= ~CompatibilityEnum.Compatible;
            }

        }

        public CompatibilityEnum CompatibilityStatus
        {
            get
            {
                return m_compatibilityEnum;
            }
        }

        /// <summary>
        /// Compares the combined flags as a number, so the answer depends on the values the enum
        /// assigns; a status counts as compatible only while its integer value does not exceed
        /// DepricatedRequest's.
        /// </summary>
        public bool IsCompatible
        {
            get
            {
                return ((int)m_compatibilityEnum <= (int)CompatibilityEnum.DepricatedRequest);
            }
        }

        /// <summary>
        /// The writer is disposed before the stream, which flushes the fragment into the package's
        /// compatibility-summary stream; no XML declaration is written.
        /// </summary>
        public void WriteToPackage(RequestPackage package)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Indent = true;

            using (Stream stream = package.CompatibilitySummaryStream)
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    WriteXml(writer);
                }
            }
        }

        private void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(COMPATIBILITY_SUMMARY_ELEMENT);
            writer.WriteAttributeString(COMPATIBILITY_SUMMARY_SCRIPT_ELEMENT, m_requestRecordingPath);
            writer.WriteAttributeString(COMPATIBILITY_SUMMARY_ISCOMPATIBLE_ELEMENT, IsCompatible.ToString());

            writer.WriteStartElement(ERRORS_ELEMENT);
            foreach (KeyValuePair<string, string> errorPair in m_errors)
            {
                writer.WriteStartElement(ERROR_ELEMENT);
                writer.WriteAttributeString(ERROR_NAME_ATTRIBUTE, errorPair.Key);

                writer.WriteStartElement(ERROR_DESCRIPTION);
                // WriteRaw writes the value unescaped, so it must already be valid XML content;
                // the checker wraps exception text in CDATA before passing it here.
                writer.WriteRaw(errorPair.Value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteComment(COMPATIBILITY_ISSUES_COMMENT);
            writer.WriteStartElement(COMPATIBILITY_ISSUES_ELEMENT);
            // Classes are written in the dictionary's enumeration order, which is not guaranteed
            // to match the order they were checked in.
            foreach (RequestClass reqClass in m_nonCompatibleReqClasses.Keys)
            {
                RequestCompatibilityData reqCompat = m_nonCompatibleReqClasses[reqClass];

                writer.WriteStartElement(REQUEST_CLASS_ELEMENT);
                writer.WriteAttributeString(REQUEST_CLASS_ID_ATTRIBUTE, reqClass.Id.ToString());
                writer.WriteAttributeString(REQUEST_CLASS_NAME_ATTRIBUTE, reqClass.Name);
                writer.WriteAttributeString(REQUEST_CLASS_VERSION_ATTRIBUTE, reqClass.Version.ToString());

                writer.WriteAttributeString(REQUEST_CLASS_SUPPORTED_VERSIONS_ATTRIBUTE, reqCompat.SupportedVersions);

                writer.WriteAttributeString(REQUEST_CLASS_COMPATIBILITY_ATTRIBUTE, reqCompat.Compatibility.ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Read-only pair holding the library's supported-versions string and the status chosen for one
    /// non-matching request class.
    /// </summary>
    internal class RequestCompatibilityData
    {
        private string m_supportedVersions;
        private CompatibilityEnum m_compat;

        public RequestCompatibilityData(string supportedVersions, CompatibilityEnum compatibility)
        {
            m_supportedVersions = supportedVersions;
            m_compat = compatibility;
        }

        public string SupportedVersions
        {
            get { return m_supportedVersions; }
        }

        public CompatibilityEnum Compatibility
        {
            get { return m_compat; }
        }
    }

    /// <summary>
    /// Represents a summary of the request classes executed during a playback or recording,
    /// with their execution count and total execution time
    /// </summary>
    internal abstract class RequestSummary
    {
        #region Constants

        private const string REQUEST_CLASSES_COMMENT = "List of request classes executed during the record process";
        private const string REQUEST_CLASSES_ELEMENT = "RequestClasses";
        private const string REQUEST_CLASSES_COUNT_ATTRIBUTE = "Count";
        private const string REQUEST_CLASSES_EXECUTION_COUNT_ATTRIBUTE = "Executions";
        private const string REQUEST_CLASSES_TOTAL_EXEC_TIME_ATTRIBUTE = "TotalExecTime";

        #endregion

        private TimeSpan m_totalExecTime = new TimeSpan(0);
        private int m_totalExecCount = 0;
        /// <summary>
        /// Keyed by request class id, so each id appears once in the output. The Count attribute is
        /// the size of this dictionary, while Executions counts every call to
        /// IncrementExecutionCount.
        /// </summary>
        private Dictionary<Guid, RequestClass> m_reqClassIdToReqClass = new Dictionary<Guid, RequestClass>();

        public RequestSummary()
        {
        }

        /// <summary>
        /// Must open exactly one element, because WriteXml closes it with its final WriteEndElement
        /// after the RequestClasses element and the post hook.
        /// </summary>
        public abstract void OnWriteStartElement(XmlWriter writer);

        public virtual void OnWritePreRequestClasses(XmlWriter writer)
        {
        }

        public virtual void OnWritePostRequestClasses(XmlWriter writer)
        {
        }

        /// <summary>
        /// When the id is already registered, returns the stored instance and discards the
        /// argument, so callers must use the returned object.
        /// </summary>
        public RequestClass GetOrAddRequestClass(RequestClass reqClass)
        {
            RequestClass req;

            // If request is not in list; add it
            if ( !m_reqClassIdToReqClass.TryGetValue(reqClass.Id, out req) )
            {
                req = reqClass;
                m_reqClassIdToReqClass.Add(req.Id, req);
            }

            return req;
        }

        public void IncrementExecutionCount(TimeSpan execTime)
        {
            m_totalExecCount++;
            m_totalExecTime += execTime;
        }

        public void WriteXmlToStream(Stream stream)
        {
            // Create the Xml writer
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Indent = true;

            using (XmlWriter xmlWriter = XmlWriter.Create(stream, settings))
            {
                WriteXml(xmlWriter);
            }
        }
        
        /// <summary>
        /// Output order: the subclass root element, the pre hook, a comment, RequestClasses with
        /// its totals and one child per class, the post hook, then the closing root tag.
        /// </summary>
        private void WriteXml(XmlWriter writer)
        {
            OnWriteStartElement(writer);
            OnWritePreRequestClasses(writer);

            writer.WriteComment(REQUEST_CLASSES_COMMENT);
            writer.WriteStartElement(REQUEST_CLASSES_ELEMENT);
            writer.WriteAttributeString(REQUEST_CLASSES_COUNT_ATTRIBUTE, m_reqClassIdToReqClass.Count.ToString());
            writer.WriteAttributeString(REQUEST_CLASSES_EXECUTION_COUNT_ATTRIBUTE, m_totalExecCount.ToString());
            writer.WriteAttributeString(REQUEST_CLASSES_TOTAL_EXEC_TIME_ATTRIBUTE, m_totalExecTime.ToString());
            foreach (RequestClass reqClass in m_reqClassIdToReqClass.Values)
            {
                reqClass.WriteXml(writer);
            }
            writer.WriteEndElement();

            OnWritePostRequestClasses(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Advances node by node and stops at the first node named RequestClasses, ignoring case,
        /// leaving the reader there for ReadRequestClass; returns false if the stream ends first.
        /// </summary>
        public bool MoveReaderToRequestClasses(XmlReader reader)
        {
            while ( reader.Read() )
            {
                if ( String.Compare(reader.Name, REQUEST_CLASSES_ELEMENT, true) == 0 )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Delegates to RequestClass.Deserialize; the checker calls this repeatedly until it
        /// returns null.
        /// </summary>
        public RequestClass ReadRequestClass(XmlReader reader)
        {
            return RequestClass.Deserialize(reader);
        }
    }
}
