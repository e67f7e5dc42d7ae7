/*
 * Reads an AutoCAD drawing outside AutoCAD through the ObjectDBX runtime and turns what it finds
 * into a flat list of ObjectProperty records. IndexFile starts the shared runtime if needed and
 * opens the drawing in a side database inside one transaction. It then runs up to three passes
 * chosen by ACADIndexerOptions flags: file and summary properties, a deep index of block
 * definitions, references, attributes and text entities, and a full-contents text sweep. Errors
 * inside a single block table record are collected and indexing moves on; other errors end the
 * file and mark it Failed unless Util.IgnoreException accepts them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Collections;
using System.Threading;


using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;



using Exception = System.Exception;


namespace Connect.Extraction.Extractors.AutoCADExtractor
{

    /// <summary>
    /// Instances hold no state of their own. Every pass works on the Database and Transaction
    /// passed down from IndexFile, so the private methods are only meaningful while that
    /// transaction is open.
    /// </summary>
    public class ACADIndexer
    {
        #region fields

        /// <summary>
        /// Host services object handed to RuntimeSystem.Initialize. A non-null value is the sign
        /// that the runtime is up, and because the field is static, one runtime serves every
        /// instance in the process.
        /// </summary>
        private static HostService m_hostService;

        #endregion

        #region .ctor

        /// <summary>
        /// Does nothing; the runtime is started lazily by InitializeObjectDBX when IndexFile runs.
        /// </summary>
        public ACADIndexer()
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Starts the ObjectDBX runtime once per process, using the LCID of the current thread's UI
        /// culture as its locale. Later calls return at once while m_hostService is set.
        /// </summary>
        public static void InitializeObjectDBX()
        {
			if (m_hostService == null)
			{
				m_hostService = new HostService();

				// If Initialize throws, the host service is disposed and the field reset to null.
				// The failure is swallowed here, and the next call tries again from scratch
				// instead of treating the runtime as running.
				try
				{
					RuntimeSystem.Initialize(m_hostService, Thread.CurrentThread.CurrentUICulture.LCID);
				}
				catch
				{
					m_hostService.Dispose();
					m_hostService = null;
				}
			}
		}

        /// <summary>
        /// Shuts the runtime down only if InitializeObjectDBX left a host service in place. A
        /// second call does nothing because the field has been cleared.
        /// </summary>
        public static void UninitializeObjectDBX()
        {
			if (m_hostService != null)
			{
				// Terminate runs before the host service it was initialised with is disposed. The
				// field is nulled last so that a later InitializeObjectDBX starts a fresh runtime.
				RuntimeSystem.Terminate();
				m_hostService.Dispose();
				m_hostService = null;
			}
		}

        /// <summary>
        /// Indexes one drawing and returns every property gathered. Failures are reported through
        /// raisedError rather than thrown. Each requested pass appends to the same list, so if a
        /// later pass fails, the records of earlier passes are still in the returned list.
        /// </summary>
        public List<ObjectProperty> IndexFile(string fileName, ACADIndexerOptions options, out IndexStatus raisedError)
        {
            // The status object is created first so the out parameter is assigned on every path
            // out of the method.
            raisedError = new IndexStatus();
            List<ObjectProperty> properties = new List<ObjectProperty>();

            // Lazily starts the runtime; this has to happen before the Database constructor below.
            InitializeObjectDBX();

            try
            {
                // Creates an empty database with no default drawing contents and no document
                // attached, ready to receive the file.
                using (Database db = new Database(false, true))
                {
                    // Makes this side database the runtime's working database while the file is
                    // read and walked.
                    HostApplicationServices.WorkingDatabase = db;
                    // All object reads in the passes go through this one transaction. It is
                    // committed on success, or aborted on any exception before that exception is
                    // rethrown.
                    using (TransactionManager tm = db.TransactionManager)
                    using (Transaction transaction = tm.StartTransaction())
                    {
                        try
                        {
                            // Try to read the file shared
                            try
                            {
                                // First attempt opens the file with read sharing only and without
                                // code page conversion.
                                db.ReadDwgFile(fileName, FileShare.Read, false, "");
                            }
                                // If the file is already opened by AutoCAD the error code will be eFileSharingViolation.
                                // In this case we read the file with file share readwrite
                            catch (Autodesk.AutoCAD.Runtime.Exception e)
                            {
                                // Only a sharing violation gets the retry with
                                // FileShare.ReadWrite. Any other read error is rethrown, reaches
                                // the outer catch, and the file counts as failed.
                                if (e.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.FileSharingViolation)
                                {
                                    db.ReadDwgFile(fileName, FileShare.ReadWrite, false, "");
                                }
                                else
                                {
                                    throw;
                                }
                            }


                            // Check what options we need to index
                            Stopwatch w = new Stopwatch();
                            w.Start();
                            // Each flag is tested on its own bit. With options FileProperties |
                            // FullContents (value 5), this block and the full-contents block run
                            // and the deep index is skipped.
                            if ((options & ACADIndexerOptions.FileProperties) == ACADIndexerOptions.FileProperties)
                            {
                                // Each pass gets its own error list, whose entries are copied into
                                // raisedError after the pass returns. Status becomes Property once
                                // a pass finishes. If no flag is set, the list stays empty and
                                // Status keeps the value the new IndexStatus gave it.
                                List<System.Exception> exc = new List<Exception>();
                                properties.AddRange(GetFileProperties(fileName, db, ref exc));
                                raisedError.Status = IndexStatus.IndexStatusCode.Property;
                                raisedError.Exceptions.AddRange(exc);
                            }
                            if ((options & ACADIndexerOptions.DeepIndex) == ACADIndexerOptions.DeepIndex)
                            {
                                List<System.Exception> exc = new List<Exception>();
                                // The deep index reads objects through the shared transaction, so
                                // it has to run after ReadDwgFile has filled the database.
                                properties.AddRange(DeepIndexFile(db, transaction, ref exc));
                                raisedError.Status = IndexStatus.IndexStatusCode.Property;
                                raisedError.Exceptions.AddRange(exc);
                            }

                            if ((options & ACADIndexerOptions.FullContents) == ACADIndexerOptions.FullContents)
                            {
                                List<System.Exception> exc = new List<Exception>();
                                // Full contents walks the block table again, independently of the
                                // deep index. With both flags set, a text entity can contribute
                                // records from each pass.
                                properties.AddRange(GetFullContents(db, transaction, ref exc));
                                raisedError.Status = IndexStatus.IndexStatusCode.Property;
                                raisedError.Exceptions.AddRange(exc);
                            }
                            w.Stop();

                            // Commit ends the transaction normally. The using blocks then dispose
                            // the transaction and the database.
                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            // Abort closes the transaction on the failure path before the
                            // exception climbs to the outer catch.
                            transaction.Abort();
                            throw;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions that Util.IgnoreException accepts leave no trace: status and errors
                // stay as the passes left them. Any other exception is recorded and turns the
                // status to Failed.
                if (Util.IgnoreException(e) == false)
                {
                    raisedError.Exceptions.Add(e);
                    raisedError.Status = IndexStatus.IndexStatusCode.Failed;
                }
            }

            // Returned after a failure too. The list can be partial, so raisedError.Status is what
            // separates success from failure.
            return properties;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Collects file-system facts, the drawing's summary information, a set of drawing-wide
        /// header values, any custom summary properties and the thumbnail. The first four records
        /// are keyed by the fileName argument and the rest by db.Filename. Nothing here is caught,
        /// so a failure leaves IndexFile's try and the file is marked Failed.
        /// </summary>
        private List<ObjectProperty> GetFileProperties(string fileName, Database db, ref List<Exception> raisederrors)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            // FileInfo supplies the name, creation time, length and last write time. Length is a
            // long and is stored under PropType.kInt.
            FileInfo info = new FileInfo(fileName);

            // Property definition propertyset
            properties.Add(new ObjectProperty(fileName, Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                                                                PropertyDefConstants.PROPERTYPROVIDER_NAME_PROPNAME,
                                                                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Name, PropType.kString, info.Name));
            // The creation and last write times come from the file system, not from the drawing's
            // own summary data.
            properties.Add(new ObjectProperty(fileName, Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                                                                PropertyDefConstants.PROPERTYPROVIDER_CREATEDATE_PROPNAME,
                                                                                PropertyDefConstants.PROPERTYDATATYPE_DATETIME),
                                                 Resources.PropertyDisplayName_DateCreated, PropType.kDate, info.CreationTime));
            properties.Add(new ObjectProperty(fileName, Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                                                                PropertyDefConstants.PROPERTYPROVIDER_FILESIZE_PROPNAME,
                                                                                PropertyDefConstants.PROPERTYDATATYPE_INT),
                                                 Resources.PropertyDisplayName_FileSize, PropType.kInt, info.Length));
            properties.Add(new ObjectProperty(fileName, Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID,
                                                                                PropertyDefConstants.PROPERTYPROVIDER_LASTWRITE_PROPNAME,
                                                                                PropertyDefConstants.PROPERTYDATATYPE_DATETIME),
                                                 Resources.PropertyDisplayName_LastWrite, PropType.kDate, info.LastWriteTime));

            // SummaryInfo propertyset
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_TITLE_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Title, PropType.kString, db.SummaryInfo.Title));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_SUBJECT_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Subject, PropType.kString, db.SummaryInfo.Subject));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_AUTHOR_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Author, PropType.kString, db.SummaryInfo.Author));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_COMMENTS_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Comments, PropType.kString, db.SummaryInfo.Comments));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_KEYWORDS_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Keywords, PropType.kString, db.SummaryInfo.Keywords));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_REVNUMBER_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_RevNumber, PropType.kString, db.SummaryInfo.RevisionNumber));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.SUMMARYINFO_LASTAUTHOR_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_LastAuthor, PropType.kString, db.SummaryInfo.LastSavedBy));

            // acadspecific
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_DIMAPOST_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Dimapost, PropType.kString, db.Dimapost));
            // These header values are filed under the summary-info property set id rather than a
            // set of their own. Each is told apart by its own ACADSPECIFIC property id.
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_DIMBLK_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Dimblk, PropType.kString, db.Dimblk));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_DIMBLK1_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Dimblk1, PropType.kString, db.Dimblk1));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_DIMBLK2_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Dimblk2, PropType.kString, db.Dimblk2));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_DIMPOST_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Dimpost, PropType.kString, db.Dimpost));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_HYPERLINKBASE_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_HyperlinkBase, PropType.kString, db.HyperlinkBase));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_MENU_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Menu, PropType.kString, db.Menu));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_PROJECTNAME_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_ProjectName, PropType.kString, db.ProjectName));
            properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                   PropertyDefConstants.ACADSPECIFIC_STYLESHEET_PROPID,
                                                                                   PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                 Resources.PropertyDisplayName_Stylesheet, PropType.kString, db.StyleSheet));

            // userdefined properties
            IDictionaryEnumerator en = db.SummaryInfo.CustomProperties;
            // Each custom entry becomes one string record whose moniker property name and display
            // name are both the key, with key and value converted through ToString. For example,
            // an entry Client=North yields a record named "Client" with value "North".
            while (en.MoveNext())
            {
                properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.USERDEFINEDPROPERTY_PROPERTYSETID,
                                                                                       en.Key.ToString(),
                                                                                       PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                               en.Key.ToString(), PropType.kString, en.Value.ToString()));
            }

            // thumbnail
            if (db.ThumbnailBitmap != null)
            {
                // The thumbnail record is added only when the database has a thumbnail. It is
                // converted by Util.ExtractBitmap and typed as an image.
                properties.Add(new ObjectProperty(db.Filename, Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID,
                                                                                       PropertyDefConstants.SUMMARYINFO_THUMBNAIL_PROPID,
                                                                                       PropertyDefConstants.PROPERTYDATATYPE_IMAGE),
                                                               Resources.PropertyDisplayName_Thumbnail,
                                                               PropType.kImage,
                                                               Util.ExtractBitmap(db.ThumbnailBitmap)));
            }

            return properties;
        }

        /// <summary>
        /// Reads layouts, multileader styles and table styles from their dictionaries, then
        /// dimension styles, layers, linetypes and text styles from their symbol tables, then walks
        /// every block table record. The dictionary and table readers run unguarded: an exception
        /// there leaves this method, none of its records reach the result, and IndexFile marks the
        /// file Failed. Block table records are guarded one by one, so a bad record only adds an
        /// error.
        /// </summary>
        private List<ObjectProperty> DeepIndexFile(Database db, Transaction transaction, ref List<Exception> raisederrors)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            // Each reader takes the transaction and a dictionary or table id and returns its own
            // records. The order of the calls below sets the order in the result.
            LayoutDictionaryReader layoutReader = new LayoutDictionaryReader();
            MLeaderStyleDictionaryReader mleaderReader = new MLeaderStyleDictionaryReader();
            TableStyleDictionaryReader tablestyleReader = new TableStyleDictionaryReader();
            DimStyleTableRecordReader dimStyleTableRecordReader = new DimStyleTableRecordReader();
            LayerTableRecordReader layerTableRecordReader = new LayerTableRecordReader();
            LinetypeTableRecordReader linetypeTableRecordReader = new LinetypeTableRecordReader();
            TextStyleTableRecordReader textStyleTableRecordReader = new TextStyleTableRecordReader();

            // Dictionaries
            properties.AddRange(layoutReader.Read(transaction, db.LayoutDictionaryId));
            properties.AddRange(mleaderReader.Read(transaction, db.MLeaderStyleDictionaryId));
            properties.AddRange(tablestyleReader.Read(transaction, db.TableStyleDictionaryId));

            // TableRecords
            properties.AddRange(dimStyleTableRecordReader.Read(transaction, db.DimStyleTableId));
            properties.AddRange(layerTableRecordReader.Read(transaction, db.LayerTableId));
            properties.AddRange(linetypeTableRecordReader.Read(transaction, db.LinetypeTableId));
            properties.AddRange(textStyleTableRecordReader.Read(transaction, db.TextStyleTableId));

            // BlockTableRecords
            using (BlockTable bt = transaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                // Every record is visited, including model space and anonymous blocks.
                // GetDeepIndexObjectsFromBlockTableRecord decides which of them also get
                // block-level records.
                foreach (ObjectId objId in bt)
                {

                    try
                    {
                        using (BlockTableRecord btr = transaction.GetObject(objId, OpenMode.ForRead) as BlockTableRecord)
                        {
                            properties.AddRange(GetDeepIndexObjectsFromBlockTableRecord(db, transaction, btr, ref raisederrors));
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Ignorable exceptions are dropped and the rest go into the caller's list.
                        // Either way the loop continues with the next record.
                        if (Util.IgnoreException(e) == false)
                        {
                            raisederrors.Add(e);
                        }
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// Builds deep-index records for one block table record in three stages: the definition
        /// with its attribute definitions, each reference that inserts it with its attribute
        /// references, then every entity it contains. The first two stages run only for blocks
        /// whose name does not start with an asterisk. The entity stage runs for every record,
        /// model and paper space included. Errors from single entities are collected and skipped;
        /// errors in the first two stages leave the method and are handled per record by the
        /// caller.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectsFromBlockTableRecord(Database db, Transaction trans, BlockTableRecord btr, ref List<Exception> raisederror)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            // Case-insensitive name filter. It excludes "*Model_Space", names starting with
            // "*Paper_Space", and any other name whose first character is '*'. For example,
            // "*Paper_Space0" and "*U7" are skipped and "Door" passes. An empty name passes
            // because the Length checks short-circuit before the name is indexed.
            if (string.Compare(btr.Name, "*Model_Space", true) != 0 &&
                (btr.Name.Length < 12 || string.Compare(btr.Name.Substring(0, 12), "*Paper_Space", true) != 0) &&
                (btr.Name.Length < 1 || btr.Name[0] != '*'))
            {
                List<ObjectProperty> btrProperties = new List<ObjectProperty>();
                ObjectId idBtr = btr.ObjectId;
                // Every record for the definition uses its handle string as the owner key. The
                // handle value goes in as a number; the name and xref status go in as strings.
                btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                     Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                                                     PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                                     PropType.kInt,
                                                     btr.Id.Handle.Value));
                btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                     Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                     PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                     PropType.kString,
                                                     btr.Name));
                btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                     Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_XREFSTATUS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                     PropertyDefConstants.DEEPINDEX_XREFSTATUS_PROPNAME,
                                                     PropType.kString,
                                                     btr.XrefStatus.ToString()));
                // The preview icon record is added when the record reports an icon or exposes a
                // non-null bitmap. The bitmap is converted by Util.ExtractBitmap.
                if (btr.HasPreviewIcon || btr.PreviewIcon != null)
                {
                    btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                         Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_IMAGE),
                                                         PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME,
                                                         PropType.kImage,
                                                         Util.ExtractBitmap(btr.PreviewIcon)));
                }

                // xrefs can have an empty rxclass
                if (btr.XrefStatus == XrefStatus.NotAnXref)
                {
                    btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                         Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                         PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                         PropType.kString,
                                                         btr.GetRXClass().Name));
                }
                else
                {
                    // Xrefs get the fixed ACRXCLASSNAME_BLOCKDEF_XREF class name instead of their
                    // runtime class. They get a path record only when PathName is non-empty.
                    btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                         Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                         PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                         PropType.kString,
                                                         PropertyDefConstants.ACRXCLASSNAME_BLOCKDEF_XREF));

                    if (!string.IsNullOrEmpty(btr.PathName))
                    {
                        btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                             Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_XREFPATH_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                             PropertyDefConstants.DEEPINDEX_XREFPATH_PROPNAME,
                                                             PropType.kString,
                                                             btr.PathName));
                    }
                }

                // The block description is indexed only when it is non-empty.
                if (!string.IsNullOrEmpty(btr.Comments))
                {
                    btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                         Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                 PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                                                                                 PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                         PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                                                         PropType.kString,
                                                         btr.Comments));
                }


                // get attribute prompts
                Dictionary<string, Queue<string>> tagPromptCollection = new Dictionary<string, Queue<string>>();
                // Walks the definition's entities looking for attribute definitions; the exact
                // type test skips any type derived from AttributeDefinition. For each tag, a queue
                // records prompts in definition order, with null where a prompt is empty. The
                // reference stage below uses these queues to match attributes to prompts by
                // position.
                foreach (ObjectId attributeId in btr)
                {
                    using (DBObject dbObject = trans.GetObject(attributeId, OpenMode.ForRead))
                    {
                        if (dbObject.GetType() == typeof(AttributeDefinition))
                        {
                            AttributeDefinition attr = dbObject as AttributeDefinition;

                            string propName = attr.Tag;
                            // A repeated tag reuses the existing queue. Two definitions tagged
                            // "NO" therefore give one queue with two entries.
                            if (!tagPromptCollection.ContainsKey(attr.Tag))
                            {
                                tagPromptCollection.Add(attr.Tag, new Queue<string>());
                            }
                            // The definition's own record is named after its prompt when there is
                            // one and after its tag otherwise, and it carries the default text.
                            // For example, tag "NO" with prompt "Number?" yields a user-defined
                            // record named "Number?"; with no prompt it is named "NO".
                            if (!string.IsNullOrEmpty(attr.Prompt))
                            {
                                propName = attr.Prompt;
                                tagPromptCollection[attr.Tag].Enqueue(propName);
                            }
                            else
                            {
                                tagPromptCollection[attr.Tag].Enqueue(null);
                            }

                            btrProperties.Add(new ObjectProperty(idBtr.Handle.ToString(),
                                                                 Util.BuildMonikerString(PropertyDefConstants.DEEPINDEXUSERDEFINED_PROPERTYSETID, propName, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                 propName,
                                                                 PropType.kString,
                                                                 attr.TextString));
                        }
                    }
                }

                // Definition records go into the result before any reference records, so a
                // definition precedes its references.
                properties.AddRange(btrProperties);

                // handle all block references that use this blocktablerecord
                ObjectIdCollection brIdc = btr.GetBlockReferenceIds(false, true);
                // GetBlockReferenceIds(false, true) asks for all references, not only direct ones,
                // with validity forced. Each reference is read in turn and its records are built
                // separately from the definition's.
                foreach (ObjectId idBr in brIdc)
                {
                    // Reference-level records and per-attribute records are gathered in separate
                    // lists. They are appended in that order once the reference is done, so each
                    // reference's records stay grouped together.
                    var brProperties = new List<ObjectProperty>();
                    var attrProperties = new List<ObjectProperty>();

                    // Accumulates, for each attribute, its tag, its matched prompt and its
                    // non-empty value, each followed by a space.
                    StringBuilder sb = new StringBuilder();

                    using (Entity ent = trans.GetObject(idBr, OpenMode.ForRead) as Entity)
                    {
                        BlockReference br = ent as BlockReference;
                        // Case-insensitive class-name test. References of another runtime class
                        // skip these four records but still have their attributes read below.
                        if (string.Compare(br.GetRXClass().Name, PropertyDefConstants.ACRXCLASSNAME_BLOCKREF, true) == 0)
                        {
                            brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                                                                PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                                                PropType.kInt,
                                                                br.Id.Handle.Value));
                            brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                        PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                                PropType.kString,
                                                                br.GetRXClass().Name));

                            brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                PropType.kString,
                                                                br.Name));

                            // Parent holds the handle string of the block table record this
                            // reference inserts, which links it back to the definition's records.
                            brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                        PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME,
                                                                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME,
                                                                PropType.kString,
                                                                br.BlockTableRecord.Handle.ToString()));
                        }
                        // Each attribute reference gets handle, class, parent and tag records,
                        // followed by a prompt record and name and value records. Its parent is
                        // the reference's handle.
                        for (int i = 0; i < br.AttributeCollection.Count; ++i)
                        {
                            ObjectId attributeReferenceId = br.AttributeCollection[i];
                            using (Entity attrEnt = trans.GetObject(attributeReferenceId, OpenMode.ForRead) as Entity)
                            {
                                AttributeReference attr = attrEnt as AttributeReference;
                                attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                      Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                              PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                                                                              PropertyDefConstants.PROPERTYDATATYPE_INT),
                                                                      PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                                                      PropType.kInt,
                                                                      attr.Id.Handle.Value));
                                attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                      Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                              PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                                                              PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                      PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                                                      PropType.kString,
                                                                      attr.GetRXClass().Name));
                                attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                      Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                              PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME,
                                                                                              PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                      PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME,
                                                                      PropType.kString,
                                                                      idBr.Handle.ToString()));
                                attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                      Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                              PropertyDefConstants.DEEPINDEX_ATTRIBUTETAG_PROPNAME,
                                                                                              PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                      PropertyDefConstants.DEEPINDEX_ATTRIBUTETAG_PROPNAME,
                                                                      PropType.kString,
                                                                      attr.Tag));
                                // The tag is looked up in the definition's queues and the next
                                // entry is taken, so the nth attribute with a given tag gets the
                                // nth prompt defined for it. A null entry keeps the tag as the
                                // user-defined name and leaves the prompt record empty.
                                string propPrompt = attr.Tag;
                                string queuedPrompt = string.Empty;
                                sb.AppendFormat("{0} ", attr.Tag);

                                // The prompts should be inserted in the same order they are defined.
                                if (tagPromptCollection.ContainsKey(propPrompt) && tagPromptCollection[propPrompt].Count > 0)
                                {
                                    // The queues are built once per definition and drained across
                                    // all of its references. Example: with queue ["Number?"] for
                                    // tag "NO" and two references, the first reference's NO
                                    // attribute is named "Number?". The second finds the queue
                                    // empty, so it is named "NO" and gets an empty prompt.
                                    string dequeuedTag = tagPromptCollection[propPrompt].Dequeue();
                                    if (string.IsNullOrEmpty(dequeuedTag) == false)
                                    {
                                        propPrompt = dequeuedTag;
                                        queuedPrompt = dequeuedTag;
                                        sb.AppendFormat("{0} ", dequeuedTag);
                                    }
                                }
                                // The prompt record holds the matched prompt or an empty string;
                                // it never falls back to the tag.
                                attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                      Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                              PropertyDefConstants.DEEPINDEX_ATTRIBUTEPROMPT_PROPNAME,
                                                                                              PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                      PropertyDefConstants.DEEPINDEX_ATTRIBUTEPROMPT_PROPNAME,
                                                                      PropType.kString,
                                                                      queuedPrompt));

                                // attribute value
                                if (attr.IsMTextAttribute && attr.MTextAttribute != null)
                                {
                                    // Multiline attributes take their text from the MText object,
                                    // single-line ones from TextString in the else branch. In both
                                    // branches the value goes on the reference as a user-defined
                                    // record named by the prompt or tag, and on the attribute as
                                    // name and value records.
                                    string formattedContents = attr.MTextAttribute.Text;
                                    brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                        Util.BuildMonikerString(PropertyDefConstants.DEEPINDEXUSERDEFINED_PROPERTYSETID,
                                                                                                propPrompt,
                                                                                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                        propPrompt,
                                                                        PropType.kString,
                                                                        formattedContents));
                                    // The name record falls back to Resources.NoValue when the
                                    // text is empty, while the value record keeps the text exactly
                                    // as read.
                                    attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                                  PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                                                  PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                          PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                          PropType.kString,
                                        string.IsNullOrEmpty(formattedContents) ? Connect.Extraction.Extractors.AutoCADExtractor.Resources.NoValue : formattedContents));
                                    attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                                  PropertyDefConstants.DEEPINDEX_ATTRIBUTEVALUE_PROPNAME,
                                                                                                  PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                          PropertyDefConstants.DEEPINDEX_ATTRIBUTEVALUE_PROPNAME,
                                                                          PropType.kString,
                                                                          formattedContents));
                                    // Only non-empty values are added to the accumulated text.
                                    if (!string.IsNullOrEmpty(formattedContents))
                                    {
                                        sb.AppendFormat("{0} ", formattedContents);
                                    }
                                }
                                else
                                {
                                    // Same three records as the multiline branch, built from the
                                    // single-line TextString.
                                    string contents = attr.TextString;
                                    brProperties.Add(new ObjectProperty(idBr.Handle.ToString(),
                                                                        Util.BuildMonikerString(PropertyDefConstants.DEEPINDEXUSERDEFINED_PROPERTYSETID,
                                                                                                propPrompt,
                                                                                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                        propPrompt,
                                                                        PropType.kString,
                                                                        contents));
                                    attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                                  PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                                                  PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                          PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                                                          PropType.kString,
                                        string.IsNullOrEmpty(contents) ? Connect.Extraction.Extractors.AutoCADExtractor.Resources.NoValue : contents));
                                    attrProperties.Add(new ObjectProperty(attr.Id.Handle.ToString(),
                                                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                                                                                  PropertyDefConstants.DEEPINDEX_ATTRIBUTEVALUE_PROPNAME,
                                                                                                  PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                                                          PropertyDefConstants.DEEPINDEX_ATTRIBUTEVALUE_PROPNAME,
                                                                          PropType.kString,
                                                                          contents));
                                    if (!string.IsNullOrEmpty(contents))
                                    {
                                        sb.AppendFormat("{0} ", contents);
                                    }
                                }
                            }
                        }
                        // Appended inside the using block, after every attribute of this reference
                        // has been read.
                        properties.AddRange(brProperties);
                        properties.AddRange(attrProperties);
                    }
                }
            }

            // iterate all contained entities
            foreach (ObjectId objId in btr)
            {
                // Each object is cast to Entity and null-checked before dispatch. An AutoCAD
                // runtime exception from one entity is recorded or ignored and the loop moves on;
                // any other exception type leaves the method.
                using (Entity ent = (Entity)trans.GetObject(objId, OpenMode.ForRead))
                {
                    try
                    {
                        if (ent != null)
                        {
                            properties.AddRange(GetDeepIndexObjectFromEntity(db, trans, ent));
                        }
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception e)
                    {
                        if (Util.IgnoreException(e) == false)
                        {
                            raisederror.Add(e);
                        }
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Sends a contained entity to the builder for its kind and returns an empty list for
        /// anything else. Dimensions match together with any subclass. The other four kinds must be
        /// exactly that type, so attribute definitions and references, which derive from DBText,
        /// produce nothing here; they are covered by the definition and reference stages.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromEntity(Database db, Transaction trans, Entity ent)
        {
            if (ent is Dimension)
            {
                Dimension dim = ent as Dimension;
                return GetDeepIndexObjectFromDimension(db, trans, dim);
            }
            else if (ent is FeatureControlFrame && ent.GetType() == typeof(FeatureControlFrame))
            {
                FeatureControlFrame fcf = ent as FeatureControlFrame;
                return GetDeepIndexObjectFromFeatureControlFrame(db, trans, fcf);
            }
            else if (ent is DBText && ent.GetType() == typeof(DBText))
            {
                DBText text = ent as DBText;
                return GetDeepIndexObjectFromText(db, trans, text);
            }
            else if (ent is MLeader && ent.GetType() == typeof(MLeader))
            {
                MLeader mleader = ent as MLeader;
                return GetDeepIndexObjectFromMLeader(db, trans, mleader);
            }
            else if (ent is MText && ent.GetType() == typeof(MText))
            {
                MText mtext = ent as MText;
                return GetDeepIndexObjectFromMText(db, trans, mtext);
            }
            return new List<ObjectProperty>();
        }

        /// <summary>
        /// Records a dimension under its displayed text. The starting value is the type name, such
        /// as "RotatedDimension", which is kept if no text is found.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromDimension(Database db, Transaction trans, Dimension dim)
        {
            // Explode the dimension to gain access to the real dimension text.
            string text = dim.GetType().Name;
            try
            {
                using (DBObjectCollection exploded = new DBObjectCollection())
                {
                    // Exploding yields the dimension's pieces as new objects, and the first MText
                    // among them supplies the text. Each object visited is disposed in the
                    // finally, including the one that triggers the break.
                    dim.Explode(exploded);
                    foreach (DBObject obj in exploded)
                    {
                        try
                        {
                            if (obj is MText)
                            {
                                MText mtext = obj as MText;
                                text = mtext.Text;
                                break;
                            }
                        }
                        finally
                        {
                            obj.Dispose();
                        }
                    }
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception)
            {
                // If the explode throws an AutoCAD runtime exception, DimensionText is used when
                // it is non-empty and the type name otherwise. Other exception types are not
                // caught here.
                if (!string.IsNullOrEmpty(dim.DimensionText))
                {
                    text = dim.DimensionText;
                }
                else
                {
                    text = dim.GetType().Name;
                }
            }

            // Three records keyed by the dimension's handle: its handle value, the fixed
            // ACRXCLASSNAME_DIMENSION class, and the text found above.
            List<ObjectProperty> dimProperties = new List<ObjectProperty>();
            dimProperties.Add(new ObjectProperty(dim.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                              PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropType.kInt, dim.Id.Handle.Value));
            dimProperties.Add(new ObjectProperty(dim.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropType.kString, PropertyDefConstants.ACRXCLASSNAME_DIMENSION));
            dimProperties.Add(new ObjectProperty(dim.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropType.kString, text));
            return dimProperties;
        }

        /// <summary>
        /// A feature control frame without text produces no records. Otherwise its text is cleaned
        /// by ReformatFeatureControlFrameText before it becomes the name record.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromFeatureControlFrame(Database db, Transaction trans, FeatureControlFrame fcf)
        {
            List<ObjectProperty> fcfProperties = new List<ObjectProperty>();
            if (!string.IsNullOrEmpty(fcf.Text))
            {
                string contents = ReformatFeatureControlFrameText(fcf.Text);
                fcfProperties.Add(new ObjectProperty(fcf.ObjectId.Handle.ToString(),
                                  Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                                  PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropType.kInt, fcf.Id.Handle.Value));
                fcfProperties.Add(new ObjectProperty(fcf.ObjectId.Handle.ToString(),
                                  Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                  PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropType.kString, fcf.GetRXClass().Name));
                fcfProperties.Add(new ObjectProperty(fcf.ObjectId.Handle.ToString(),
                                  Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                  PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropType.kString, contents));
            }
            return fcfProperties;
        }

        /// <summary>
        /// Replaces a fixed list of codes; any other markup passes through unchanged. Example:
        /// "{\Fgdt;j}%%v0.5" becomes " %%v0.5" after the first replacement and "  0.5" after the
        /// %%v step.
        /// </summary>
        private string ReformatFeatureControlFrameText(string fcfText)
        {
            // Each braced GDT font code becomes a space, as do the %%v separators between the
            // frame's boxes and the line breaks between its rows.
            fcfText = fcfText.Replace(@"{\Fgdt;j}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;r}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;i}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;f}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;b}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;a}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;g}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;c}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;e}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;u}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;d}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;k}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;h}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;t}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;n}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;m}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;l}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;s}", " ");
            fcfText = fcfText.Replace(@"{\Fgdt;p}", " ");
            fcfText = fcfText.Replace(@"%%v", " ");
            fcfText = fcfText.Replace("\n", " ");
            return fcfText;
        }

        /// <summary>
        /// Only multileaders whose content is MText are indexed. The emptiness test uses the raw
        /// MText.Text, while the stored name is the unformatted text from MTextUnformatter.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromMLeader(Database db, Transaction trans, MLeader mleader)
        {
            List<ObjectProperty> mleaderProperties = new List<ObjectProperty>();
            if (mleader.HasContent() && mleader.ContentType == ContentType.MTextContent)
            {
                string unformattedContents = MTextUnformatter.GetUnformattedText(mleader.MText);
                if (!string.IsNullOrEmpty(mleader.MText.Text))
                {
                    mleaderProperties.Add(new ObjectProperty(mleader.ObjectId.Handle.ToString(),
                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                                          PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropType.kInt, mleader.Id.Handle.Value));
                    mleaderProperties.Add(new ObjectProperty(mleader.ObjectId.Handle.ToString(),
                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                          PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropType.kString, mleader.GetRXClass().Name));
                    mleaderProperties.Add(new ObjectProperty(mleader.ObjectId.Handle.ToString(),
                                          Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                          PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropType.kString, unformattedContents));
                }
            }
            return mleaderProperties;
        }



        /// <summary>
        /// Skips MText whose owning block name starts with "*D" in either case. Otherwise it
        /// records the unformatted text, when non-empty, under the fixed class string "acdbtext".
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromMText(Database db, Transaction trans, MText mtext)
        {
            List<ObjectProperty> mtextProperties = new List<ObjectProperty>();
            if (mtext.BlockName.StartsWith(@"*D", StringComparison.InvariantCultureIgnoreCase))  // Ignore dimension blocks
            {
                return mtextProperties;
            }

            string unformattedContents = MTextUnformatter.GetUnformattedText(mtext);
            if (!string.IsNullOrEmpty(unformattedContents))
            {
                mtextProperties.Add(new ObjectProperty(mtext.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                              PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropType.kInt, mtext.Id.Handle.Value));
                mtextProperties.Add(new ObjectProperty(mtext.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropType.kString, "acdbtext"));
                mtextProperties.Add(new ObjectProperty(mtext.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropType.kString, unformattedContents));
            }
            return mtextProperties;
        }

        /// <summary>
        /// Same shape as the MText builder, but for single-line text, recording TextString
        /// unchanged. An empty string gives no records.
        /// </summary>
        private List<ObjectProperty> GetDeepIndexObjectFromText(Database db, Transaction trans, DBText text)
        {
            List<ObjectProperty> textProperties = new List<ObjectProperty>();
            if (text.BlockName.StartsWith(@"*D", StringComparison.InvariantCultureIgnoreCase))  // Ignore dimension blocks
            {
                return textProperties;
            }

            if (!string.IsNullOrEmpty(text.TextString))
            {
                textProperties.Add(new ObjectProperty(text.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                              PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropType.kInt, text.Id.Handle.Value));
                textProperties.Add(new ObjectProperty(text.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropType.kString, "acdbtext"));
                textProperties.Add(new ObjectProperty(text.ObjectId.Handle.ToString(),
                              Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                              PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropType.kString, text.TextString));
            }

            return textProperties;
        }

        /// <summary>
        /// Walks every block table record, including model space and anonymous blocks, and collects
        /// the text of each entity found. A failure inside one record drops the rest of that
        /// record's records and is recorded unless ignorable; the next record is still read.
        /// </summary>
        private List<ObjectProperty> GetFullContents(Database db, Transaction trans, ref List<Exception> raisederror)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            using (BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                foreach (ObjectId objId in bt)
                {

                    try
                    {
                        using (BlockTableRecord btr = trans.GetObject(objId, OpenMode.ForRead) as BlockTableRecord)
                        {
                            properties.AddRange(GetFullContentsFromBlockTableRecord(db, trans, btr));
                        }
                    }
                    catch (System.Exception e)
                    {
                        if (Util.IgnoreException(e) == false)
                        {
                            raisederror.Add(e);
                        }
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// Order matters here: AttributeReference and AttributeDefinition derive from DBText, so
        /// they are tested before DBText. Each test also accepts subclasses. Anything not matched
        /// contributes an empty list.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromEntity(Database db, Transaction trans, Entity ent)
        {
            if (ent is AttributeReference)
            {
                AttributeReference attr = ent as AttributeReference;
                return GetFullContentsFromAttributeReference(db, trans, attr);
            }
            else if (ent is AttributeDefinition)
            {
                AttributeDefinition attrDef = ent as AttributeDefinition;
                return GetFullContentsFromAttributeDefinition(db, trans, attrDef);
            }
            else if (ent is BlockReference)
            {
                BlockReference br = ent as BlockReference;
                return GetFullContentsFromBlockReference(db, trans, br);
            }
            else if (ent is Dimension)
            {
                Dimension dim = ent as Dimension;
                return GetFullContentsFromDimension(db, trans, dim);
            }
            else if (ent is FeatureControlFrame)
            {
                FeatureControlFrame fcf = ent as FeatureControlFrame;
                return GetFullContentsFromFeatureControlFrame(db, trans, fcf);
            }
            else if (ent is DBText)
            {
                DBText text = ent as DBText;
                return GetFullContentsFromText(db, trans, text);
            }
            else if (ent is MLeader)
            {
                MLeader mLeader = ent as MLeader;
                return GetFullContentsFromMLeader(db, trans, mLeader);
            }
            else if (ent is MText)
            {
                MText mtext = ent as MText;
                return GetFullContentsFromMText(db, trans, mtext);
            }
            return new List<ObjectProperty>();
        }

        /// <summary>
        /// Multiline attributes are read through their MText object and others as plain text. A
        /// null argument gives an empty list.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromAttributeReference(Database db, Transaction trans, AttributeReference attr)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            if (attr != null)
            {
                if (attr.IsMTextAttribute && attr.MTextAttribute != null)
                {
                    properties.AddRange(GetFullContentsFromMText(db, trans, attr.MTextAttribute));
                }
                else
                {
                    properties.AddRange(GetFullContentsFromText(db, trans, attr));
                }
            }
            return properties;
        }

        /// <summary>
        /// Same split as for attribute references, using the definition's multiline flag and its
        /// MText object.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromAttributeDefinition(Database db, Transaction trans, AttributeDefinition attrDef)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            if (attrDef != null)
            {
                if (attrDef.IsMTextAttributeDefinition && attrDef.MTextAttributeDefinition != null)
                {
                    properties.AddRange(GetFullContentsFromMText(db, trans, attrDef.MTextAttributeDefinition));
                }
                else
                {
                    properties.AddRange(GetFullContentsFromText(db, trans, attrDef));
                }
            }
            return properties;
        }

        /// <summary>
        /// Reads each attribute reference of the insert through the transaction. The inserted
        /// geometry itself is not visited here, because its definition is walked as its own block
        /// table record.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromBlockReference(Database db, Transaction trans, BlockReference br)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            if (br != null)
            {
                // attributes
                for (int i = 0; i < br.AttributeCollection.Count; ++i)
                {
                    ObjectId attributeReferenceId = br.AttributeCollection[i];
                    // An id whose object is not an AttributeReference becomes null after the
                    // as-cast and yields no records.
                    using (Entity ent = trans.GetObject(attributeReferenceId, OpenMode.ForRead) as Entity)
                    {
                        AttributeReference attr = ent as AttributeReference;
                        properties.AddRange(GetFullContentsFromAttributeReference(db, trans, attr));
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// Nothing is caught here: the first failing entity stops the loop, and GetFullContents
        /// records the error against the whole record.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromBlockTableRecord(Database db, Transaction trans, BlockTableRecord btr)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            // iterate all entities
            foreach (ObjectId objId in btr)
            {
                using (Entity ent = (Entity)trans.GetObject(objId, OpenMode.ForRead))
                {
                    if (ent != null)
                    {
                        properties.AddRange(GetFullContentsFromEntity(db, trans, ent));
                    }
                }
            }

            return properties;
        }

        /// <summary>
        /// One string record holding DimensionText, keyed by the file name rather than the entity
        /// handle. Like every full-contents record, it uses the literal moniker "foo" and display
        /// name "bar".
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromDimension(Database db, Transaction trans, Dimension dim)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            properties.Add(new ObjectProperty(db.Filename, "foo", "bar", PropType.kString, dim.DimensionText));

            return properties;
        }

        private List<ObjectProperty> GetFullContentsFromFeatureControlFrame(Database db, Transaction trans, FeatureControlFrame fcf)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            properties.Add(new ObjectProperty(db.Filename, "foo", "bar", PropType.kString, fcf.Text));

            return properties;
        }

        /// <summary>
        /// Only MText content produces a record; block content or no content leaves the list empty.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromMLeader(Database db, Transaction trans, MLeader mleader)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();
            if (mleader.HasContent())
            {
                ContentType ct = mleader.ContentType;
                if (ct == ContentType.MTextContent)
                {
                    properties = GetFullContentsFromMText(db, trans, mleader.MText);
                }
            }

            return properties;
        }

        /// <summary>
        /// Stores the MTextUnformatter output, so formatting codes are stripped. MText entities,
        /// multiline attributes and multileaders all end up here.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromMText(Database db, Transaction trans, MText mtext)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            properties.Add(new ObjectProperty(db.Filename, "foo", "bar", PropType.kString, MTextUnformatter.GetUnformattedText(mtext)));

            return properties;
        }

        /// <summary>
        /// Stores TextString as is. Attribute references and definitions arrive here as DBText.
        /// </summary>
        private List<ObjectProperty> GetFullContentsFromText(Database db, Transaction trans, DBText text)
        {
            List<ObjectProperty> properties = new List<ObjectProperty>();

            properties.Add(new ObjectProperty(db.Filename, "foo", "bar", PropType.kString, text.TextString));

            return properties;
        }
        #endregion

        /// <summary>
        /// Bit flags combined with |: FileProperties = 1, DeepIndex = 2, FullContents = 4. A value
        /// of 7 runs all three passes, and None runs none.
        /// </summary>
        [Flags]
        public enum ACADIndexerOptions
        {
            None = 0x0,
            FileProperties = 0x1,
            DeepIndex = 0x2,
            FullContents = 0x4,
        }

    }
}
