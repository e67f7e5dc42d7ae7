/*
 * Records one run of a request as a Request element and turns such a record back into a new
 * request object, and also keeps per-class run counts for summaries. The Input fragment must be
 * built by GetWriteInputData before the request runs and stored in the context under
 * "WriteInputData". Serialize writes that stored fragment raw, builds the Output fragment at that
 * moment, and adds an Exception element when the run failed. Deserialize finds the type through
 * the registry service by the Id attribute, then fills the new object from the Input subtree.
 * RequestExecution snapshots one run from a context, and RequestClass adds runs into a count and a
 * total time.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Connectivity.Request.Runtime.Attributes;
using Connectivity.Request.Runtime.Services;

namespace Connectivity.Request.Runtime.Serialization
{
    /// <summary>
    /// Writes a recorded request and reads it back:
    /// &lt;Request Id Name Version Instance&gt;&lt;Input&gt;...&lt;/Input&gt;&lt;Output&gt;...&lt;/Output&gt;
    /// [&lt;Exception Type Message /&gt;]&lt;/Request&gt;.
    /// </summary>
    internal class RequestSerializer
    {
        private const string REQUEST_ELEMENT = "Request";
        private const string INPUT_ELEMENT = "Input";
        private const string OUTPUT_ELEMENT = "Output";
        private const string EXCEPTION_ELEMENT = "Exception";

        /// <summary>
        /// The request's input as its recorded element, taken before it runs.
        /// </summary>
        public string GetWriteInputData(RequestContext rc, IRequest req)
        {
            // The request writes its own content between the Input tags.
            return Write(INPUT_ELEMENT, req.WriteInputData);
        }

        public static string GetOutputData(IRequest req)
        {
            return Write(OUTPUT_ELEMENT, req.WriteOutputData);
        }

        /// <summary>
        /// Returns a standalone fragment that has no XML declaration, so Serialize can insert it
        /// with WriteRaw inside the Request element.
        /// </summary>
        private static string Write(string element, Action<XmlWriter> write)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(element);
                write(writer);
                writer.WriteEndElement();
            }
            // The string is read only after the using block has disposed the writer, because
            // disposing is what flushes its buffered output into the builder.
            return xml.ToString();
        }

        /// <summary>
        /// Needs the input that the recorder kept in the context ("WriteInputData").
        /// </summary>
        public void Serialize(RequestContext rc, IRequest req, XmlWriter writer)
        {
            RequestAttribute attribute = rc.RequestArgs.RequestAttribute;
            writer.WriteStartElement(REQUEST_ELEMENT);
            writer.WriteAttributeString("Id", attribute.Id.ToString());
            writer.WriteAttributeString("Name", attribute.Name);
            writer.WriteAttributeString("Version", attribute.Version.ToString());
            writer.WriteAttributeString("Instance", rc.RequestInstance.Id.ToString());
            // WriteRaw inserts the stored text unchanged, and the cast throws if the property
            // holds something other than a string.
            writer.WriteRaw((string)rc.GetProperty("WriteInputData"));
            // Output is built now rather than recorded earlier, so it shows the request's state at
            // serialize time.
            writer.WriteRaw(GetOutputData(req));

            RequestRuntimeException exception = rc.RequestInstance.ExecutionException;
            // When the run succeeds no Exception element is written, and Deserialize then leaves
            // the recorded exception fields unset.
            if (exception != null)
            {
                writer.WriteStartElement(EXCEPTION_ELEMENT);
                writer.WriteAttributeString("Type", exception.RequestXmlType());
                writer.WriteAttributeString("Message", exception.RequestXmlMessage());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the request element the reader is on (and moves past it) into a new request of
        /// the registered type; the recorded output is left out when it won't be validated.
        /// </summary>
        public IRequest Deserialize(RequestContext rc, XmlReader reader, out RecordedRequestInstance recordedInstance, bool skipOutput)
        {
            // The reader must be on the Request element, otherwise the node read is not an
            // XElement and the cast throws; ReadFrom consumes the whole element.
            XElement recorded = (XElement)XNode.ReadFrom(reader);
            // The lookup key is the Id text exactly as Serialize wrote it with Guid.ToString.
            Type type = rc.GetService<IRequestRegistryService>()[(string)recorded.Attribute("Id")];
            if (type == null)
            {
                throw new RequestRuntimeException(string.Format("The request '{0}' ({1}) is in no loaded library.", (string)recorded.Attribute("Name"), (string)recorded.Attribute("Id")),
                    null, RequestRuntimeExceptionEnum.ReadRequestXML);
            }

            // Passing true lets a non-public parameterless constructor be used.
            IRequest request = (IRequest)Activator.CreateInstance(type, true);
            // ReadInputData gets a reader over only the Input subtree, so it cannot read into
            // Output or Exception.
            using (XmlReader input = recorded.Element(INPUT_ELEMENT).CreateReader())
            {
                request.ReadInputData(input);
            }

            // With skipOutput the instance carries null in place of the Output element.
            recordedInstance = new RecordedRequestInstance(new Guid((string)recorded.Attribute("Instance")), skipOutput ? null : recorded.Element(OUTPUT_ELEMENT));
            XElement exception = recorded.Element(EXCEPTION_ELEMENT);
            if (exception != null)
            {
                recordedInstance.RecordedExceptionExceptionTypeStr = (string)exception.Attribute("Type");
                recordedInstance.RecordedExecutionExceptionMessage = (string)exception.Attribute("Message");
            }
            return request;
        }
    }

    /// <summary>
    /// One run of a request as a summary counts it.
    /// </summary>
    internal class RequestExecution
    {
        private Guid m_instanceId;
        private Exception m_exception;

        /// <summary>
        /// Every value is copied from the context here, so later changes to the context do not
        /// reach this object.
        /// </summary>
        public RequestExecution(RequestContext rc)
        {
            RequestAttribute attribute = rc.RequestArgs.RequestAttribute;
            RequestClass = new RequestClass(attribute.Id, attribute.Name, attribute.Version);
            ExecutionTime = rc.RequestInstance.ExecutionTime;
            m_instanceId = rc.RequestInstance.Id;
            m_exception = rc.RequestInstance.ExecutionException;
        }

        public RequestClass RequestClass { get; private set; }

        public TimeSpan ExecutionTime { get; private set; }

        public string ToXmlString()
        {
            XElement execution = new XElement("RequestExecution", new XAttribute("Name", RequestClass.Name), new XAttribute("Instance", m_instanceId), new XAttribute("ExecTime", ExecutionTime.ToString()));
            if (m_exception != null)
                execution.Add(new XAttribute("Exception", m_exception.Message));
            return execution.ToString();
        }
    }

    /// <summary>
    /// A request class with the runs of it a summary counted:
    /// &lt;RequestClass Id Name Version Executions TotalExecTime /&gt;.
    /// </summary>
    internal class RequestClass
    {
        private const string REQUEST_CLASS_ELEMENT = "RequestClass";

        private int m_executions;
        private TimeSpan m_totalExecTime;

        public RequestClass(Guid id, string name, long version)
        {
            Id = id;
            Name = name;
            Version = version;
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public long Version { get; private set; }

        /// <summary>
        /// For example, runs of 1 s and 2.5 s give Executions 2 and TotalExecTime 00:00:03.5000000.
        /// </summary>
        public void IncrementInstanceExecution(TimeSpan execTime)
        {
            m_executions++;
            m_totalExecTime += execTime;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(REQUEST_CLASS_ELEMENT);
            writer.WriteAttributeString("Id", Id.ToString());
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Version", Version.ToString());
            writer.WriteAttributeString("Executions", m_executions.ToString());
            writer.WriteAttributeString("TotalExecTime", m_totalExecTime.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// The next RequestClass element of the list the reader is in, or null at the list's end.
        /// </summary>
        public static RequestClass Deserialize(XmlReader reader)
        {
            // RequestClass elements are written empty and have no end tags, so the first
            // EndElement met is the end of the enclosing list; other nodes such as whitespace are
            // skipped.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement)
                    return null;
                if (reader.NodeType == XmlNodeType.Element && reader.Name == REQUEST_CLASS_ELEMENT)
                    return new RequestClass(new Guid(reader.GetAttribute("Id")), reader.GetAttribute("Name"), long.Parse(reader.GetAttribute("Version")));
            }
            return null;
        }
    }
}
