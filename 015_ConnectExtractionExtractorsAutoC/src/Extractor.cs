/*
 * Exposes AutoCAD drawing extraction through IExtractor by running an ACADIndexer over a file and
 * reshaping its flat list of ObjectProperty values into the interface's result types. Each public
 * extraction method creates its own indexer and picks one indexer option: file properties, deep
 * index or full contents. It then turns a Failed status into an exception and converts the output.
 * File data splits off the thumbnail and drops a fixed set of provider monikers. Deep-index data
 * groups properties by object Id, lifts out name, parent, handle, subclass and thumbnail, and maps
 * the subclass to a SystemName from the static type table. The static DeepIndexObjectType fields
 * are shared by all instances, while the extension config dictionary is built lazily per instance
 * on first request.
 */
using Connect.Extraction;
using Connect.Extraction.Extractors.AutoCADExtractor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    /// <summary>
    /// The extractor for AutoCAD documents.
    /// </summary>
    public class Extractor : IExtractor
    {
        /// <summary>
        /// AcRxClass Names for new AutoCAD 2012 table styles that aren't supported by AutoCAD yet.
        /// </summary>
        internal static string SUBCLASS_2012_MLEADERSTYLETABLERECORD = "acdbmleaderstyle";
        internal static string SUBCLASS_2012_LAYOUTTABLERECORD = "acdblayout";

        /// <summary>
        /// Static field initializers run in textual order, so this must stay above the TYPE_*
        /// fields. Each of them reads categoryName while being built, and if it were moved below
        /// them they would all get null as their CategoryName.
        /// </summary>
        private static string categoryName = Resources.CategoryName;

        /// <summary>
        /// Deep-index object types.  
        /// </summary>
        private static DeepIndexObjectType TYPE_DIMENSION = new DeepIndexObjectType
        {
            SystemName = "acdbdimension",
            FriendlyName = Resources.DeepIndexObjectType_Dimension,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.text_16, Images.text_32, Images.text_50, Images.text_75, Images.text_100 }
        };

        /// <summary>
        /// One of the three types marked IsContainer, along with the xref variant and block
        /// references. Every type in this table carries either no Icons or exactly five bitmaps in
        /// the order 16, 32, 50, 75, 100.
        /// </summary>
        private static DeepIndexObjectType TYPE_BLOCKDEF = new DeepIndexObjectType
        {
            SystemName = "acdbblocktablerecord",
            FriendlyName = Resources.DeepIndexObjectType_BlockDefinition,
            CategoryName = categoryName,
            IsContainer = true,
            Icons = new Bitmap[] { Images.blocks_16, Images.blocks_32, Images.blocks_50, Images.blocks_75, Images.blocks_100 }
        };

        /// <summary>
        /// Has a SystemName distinct from TYPE_BLOCKDEF and its own xref icon set.
        /// GetObjectTypeFromAcrxClassName picks it only when the indexer reports the separate xref
        /// class name.
        /// </summary>
        private static DeepIndexObjectType TYPE_BLOCKDEF_XREF = new DeepIndexObjectType
        {
            SystemName = "acdbblocktablerecord_xref",
            FriendlyName = Resources.DeepIndexObjectType_BlockDefinitionXref,
            CategoryName = categoryName,
            IsContainer = true,
            Icons = new Bitmap[] { Images.xrefs_16, Images.xrefs_32, Images.xrefs_50, Images.xrefs_75, Images.xrefs_100 }
        };

        /// <summary>
        /// Shares the block icons with TYPE_BLOCKDEF, so definitions and references are told apart
        /// by SystemName and FriendlyName, not by icon.
        /// </summary>
        private static DeepIndexObjectType TYPE_BLOCKREF = new DeepIndexObjectType
        {
            SystemName = "acdbblockreference",
            FriendlyName = Resources.DeepIndexObjectType_BlockReference,
            CategoryName = categoryName,
            IsContainer = true,
            Icons = new Bitmap[] { Images.blocks_16, Images.blocks_32, Images.blocks_50, Images.blocks_75, Images.blocks_100 }
        };

        /// <summary>
        /// Uses the generic text icons, as do dimensions, feature control frames, text and
        /// attributes.
        /// </summary>
        private static DeepIndexObjectType TYPE_MLEADER = new DeepIndexObjectType
        {
            SystemName = "acdbmleader",
            FriendlyName = Resources.DeepIndexObjectType_MLeader,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.text_16, Images.text_32, Images.text_50, Images.text_75, Images.text_100 }
        };

        private static DeepIndexObjectType TYPE_FEATURECONTROLFRAME = new DeepIndexObjectType
        {
            SystemName = "acdbfcf",
            FriendlyName = Resources.DeepIndexObjectType_FeatureControlFrame,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.text_16, Images.text_32, Images.text_50, Images.text_75, Images.text_100 }
        };

        private static DeepIndexObjectType TYPE_TEXT = new DeepIndexObjectType
        {
            SystemName = "acdbtext",
            FriendlyName = Resources.DeepIndexObjectType_Text,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.text_16, Images.text_32, Images.text_50, Images.text_75, Images.text_100 }
        };

        /// <summary>
        /// Its SystemName is acdbattribute, while it is chosen from the attribute reference class
        /// name; type filtering compares against this string, not against the field name.
        /// </summary>
        private static DeepIndexObjectType TYPE_ATTRIBUTEREF = new DeepIndexObjectType
        {
            SystemName = "acdbattribute",
            FriendlyName = Resources.DeepIndexObjectType_Attribute,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.text_16, Images.text_32, Images.text_50, Images.text_75, Images.text_100 }
        };

        private static DeepIndexObjectType TYPE_LINETYPE = new DeepIndexObjectType
        {
            SystemName = "acdblinetypetablerecord",
            FriendlyName = Resources.DeepIndexObjectType_LineType,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.linetypes_16, Images.linetypes_32, Images.linetypes_50, Images.linetypes_75, Images.linetypes_100 }
        };

        private static DeepIndexObjectType TYPE_LAYER = new DeepIndexObjectType
        {
            SystemName = "acdblayertablerecord",
            FriendlyName = Resources.DeepIndexObjectType_Layer,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.layers_16, Images.layers_32, Images.layers_50, Images.layers_75, Images.layers_100 }
        };

        private static DeepIndexObjectType TYPE_DIMSTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbdimstyletablerecord",
            FriendlyName = Resources.DeepIndexObjectType_DimStyle,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.dimStyle_16, Images.dimStyle_32, Images.dimStyle_50, Images.dimStyle_75, Images.dimStyle_100 }
        };

        private static DeepIndexObjectType TYPE_TEXTSTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbtextstyletablerecord",
            FriendlyName = Resources.DeepIndexObjectType_TextStyle,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.textStyle_16, Images.textStyle_32, Images.textStyle_50, Images.textStyle_75, Images.textStyle_100 }
        };

        /// <summary>
        /// Has no Icons, like TYPE_VISUALSTYLE, TYPE_MLINESTYLE and TYPE_MATERIAL. These four are
        /// also absent from m_supportedObjectTypes, so they are never advertised in an extension
        /// config even though GetObjectTypeFromAcrxClassName can still assign their SystemNames.
        /// </summary>
        private static DeepIndexObjectType TYPE_VIEW = new DeepIndexObjectType
        {
            SystemName = "acdbviewtablerecord",
            FriendlyName = Resources.DeepIndexObjectType_View,
            CategoryName = categoryName,
            IsContainer = false,
        };

        private static DeepIndexObjectType TYPE_VISUALSTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbvisualstyle",
            FriendlyName = Resources.DeepIndexObjectType_VisualStyle,
            CategoryName = categoryName,
            IsContainer = false,
        };

        private static DeepIndexObjectType TYPE_TABLESTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbtablestyle",
            FriendlyName = Resources.DeepIndexObjectType_TableStyle,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.tablestyle_16, Images.tableStyle_32, Images.tableStyle_50, Images.tableStyle_75, Images.tableStyle_100 }
        };

        private static DeepIndexObjectType TYPE_MLINESTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbmlinestyle",
            FriendlyName = Resources.DeepIndexObjectType_LineStyle,
            CategoryName = categoryName,
            IsContainer = false,
        };

        /// <summary>
        /// This SystemName equals SUBCLASS_2012_MLEADERSTYLETABLERECORD, just as TYPE_LAYOUT's
        /// equals SUBCLASS_2012_LAYOUTTABLERECORD.
        /// </summary>
        private static DeepIndexObjectType TYPE_MLEADERSTYLE = new DeepIndexObjectType
        {
            SystemName = "acdbmleaderstyle",
            FriendlyName = Resources.DeepIndexObjectType_MLeaderStyle,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.leaderstyle_16, Images.leaderStyle_32, Images.leaderStyle_50, Images.leaderStyle_75, Images.leaderStyle_100 }
        };

        private static DeepIndexObjectType TYPE_MATERIAL = new DeepIndexObjectType
        {
            SystemName = "acdbmaterial",
            FriendlyName = Resources.DeepIndexObjectType_Material,
            CategoryName = categoryName,
            IsContainer = false,
        };

        private static DeepIndexObjectType TYPE_LAYOUT = new DeepIndexObjectType
        {
            SystemName = "acdblayout",
            FriendlyName = Resources.DeepIndexObjectType_Layout,
            CategoryName = categoryName,
            IsContainer = false,
            Icons = new Bitmap[] { Images.layout_16, Images.layout_32, Images.layout_50, Images.layout_75, Images.layout_100 }
        };


        // don't extract any of these properties
        private string FILE_THUMBNAIL_MONKER = Util.BuildMonikerString(PropertyDefConstants.SUMMARYINFO_PROPERTYSETID, PropertyDefConstants.SUMMARYINFO_THUMBNAIL_PROPID, PropertyDefConstants.PROPERTYDATATYPE_IMAGE);
        /// <summary>
        /// ConvertToFileData drops any property whose moniker equals one of these four provider
        /// monikers exactly. List.Contains uses ordinal, case-sensitive string equality here,
        /// unlike the case-insensitive checks on the deep-index monikers below.
        /// </summary>
        private List<string> m_filePropertyMonikersToIgnore = new List<string>
            {
                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID, PropertyDefConstants.PROPERTYPROVIDER_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID, PropertyDefConstants.PROPERTYPROVIDER_CREATEDATE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_DATETIME),
                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID, PropertyDefConstants.PROPERTYPROVIDER_FILESIZE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT),
                Util.BuildMonikerString(PropertyDefConstants.PROPERTYPROVIDER_PROPERTYSETID, PropertyDefConstants.PROPERTYPROVIDER_LASTWRITE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_DATETIME)
            };

        /// <summary>
        /// Monikers of the properties that ConvertToDeepIndexObjectData takes out of the generic
        /// property list and stores in dedicated DeepIndexObjectData fields; all are matched
        /// ignoring case.
        /// </summary>
        private string NAME_MONIKER = Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR);
        private string PARENT_MONIKER = Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_PARENT_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR);
        /// <summary>
        /// Built with the int data type, but the value ends up in ApplicationData only as its
        /// ToString text.
        /// </summary>
        private string ACDBHANDLE_MONIKER = Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_INT);
        /// <summary>
        /// The value carried under this moniker is an AcRx class name, translated into a SystemName
        /// by GetObjectTypeFromAcrxClassName.
        /// </summary>
        private string SUBCLASS_MONIKER = Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR);
        private string DEEPINDEX_THUMBNAIL_MONIKER = Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME, PropertyDefConstants.PROPERTYDATATYPE_IMAGE);

        /// <summary>
        /// Fifteen of the nineteen static types. Both extension configs reference this same array
        /// instance, so changing an element changes what DWG and DWT advertise together.
        /// </summary>
        private DeepIndexObjectType[] m_supportedObjectTypes = new DeepIndexObjectType[]
            { 
                TYPE_ATTRIBUTEREF, 
                TYPE_BLOCKDEF,
                TYPE_BLOCKDEF_XREF,
                TYPE_BLOCKREF,
                TYPE_DIMENSION, 
                TYPE_DIMSTYLE, 
                TYPE_FEATURECONTROLFRAME, 
                TYPE_LAYER, 
                TYPE_LAYOUT,
                TYPE_LINETYPE, 
                TYPE_MLEADER, 
                TYPE_MLEADERSTYLE, 
                TYPE_TABLESTYLE, 
                TYPE_TEXT, 
                TYPE_TEXTSTYLE,
            };


        /// <summary>
        /// Null until the first GetFileExtensionConfigs call fills it; keys use the default
        /// case-sensitive comparer.
        /// </summary>
        private Dictionary<string, FileExtensionConfig> m_fileTypeConfigsByExtension;

        /// <summary>
        /// Ignores initializationData and prepares no state; none of the other methods rely on a
        /// prior call.
        /// </summary>
        public void Initialize(string initializationData)
        {
        }

        /// <summary>
        /// Returns a new signature on each call with a fixed name and version 1.0.0; only
        /// FriendlyName comes from resources.
        /// </summary>
        public ExtractorSignature GetSignature()
        {
            ExtractorSignature retval = new ExtractorSignature();
            retval.Name = "AutoCAD";
            retval.FriendlyName = Resources.ExtractorFriendlyName;
            retval.Version = new Version(1, 0, 0);
            return retval;
        }

        /// <summary>
        /// Extract the file properties from a file.
        /// </summary>
        /// <param name="filePath">
        /// Full path to the file.
        /// </param>
        /// <returns>
        /// The properties extracted from the drawing file.
        /// </returns>
        /// <exception cref="System.Exception">
        /// When an error occurs while extracting.
        /// </exception>
        public FileData GetFileData(string filePath)
        {
            // A fresh indexer is created per call, so no indexer state carries over between
            // extractions.
            ACADIndexer idxer = new ACADIndexer();
            IndexStatus indexStatus = null;
            List<ObjectProperty> objProps = idxer.IndexFile(filePath, ACADIndexer.ACADIndexerOptions.FileProperties, out indexStatus);
            // A null status is taken as success, and any status other than Failed lets the results
            // through, even if exceptions were recorded.
            if (indexStatus != null && indexStatus.Status == IndexStatus.IndexStatusCode.Failed)
            {
                // Only the first recorded exception becomes the inner exception. A list whose
                // first entry is null falls back to the plain message even if later entries are
                // set.
                if (indexStatus.Exceptions.Count > 0 && indexStatus.Exceptions[0] != null)
                {
                    throw new ApplicationException(string.Format(Resources.ErrorWhileIndexingFile, filePath), indexStatus.Exceptions[0]);
                }
                else
                {
                    throw new Exception(string.Format("File Data extraction failed for '{0}'", filePath));
                }
            }

            // convert the list of properties into the form used for the interface
            return ConvertToFileData(filePath, objProps);
        }

        /// <summary>
        /// Convert the properties in the form extracted by AutoCADIndexer to the Extraction.Interface.FileData intended
        /// to be returned by the extractor.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        private FileData ConvertToFileData(string filePath, List<ObjectProperty> props)
        {
            List<Property> properties = new List<Property>();
            // Stays null when no property carries the file thumbnail moniker; if several do, the
            // last one read wins.
            byte[] thumbnail = null;

            foreach (ObjectProperty prop in props)
            {
                // Plain == is an ordinal, case-sensitive match, whereas deep-index monikers are
                // matched ignoring case. The cast below throws InvalidCastException if the value
                // is not a byte array; a null value just leaves the thumbnail null.
                if (prop.Moniker == FILE_THUMBNAIL_MONKER)
                {
                    // extract thumbnail separately
                    thumbnail = (byte[])prop.Value;
                }
                else if (!m_filePropertyMonikersToIgnore.Contains(prop.Moniker))
                {
                    // All remaining properties keep their indexer order in the result.
                    properties.Add(ConvertToProperty(prop));
                }
            }

            FileData fileData = new FileData();
            fileData.Path = filePath;
            fileData.Thumbnail = thumbnail;
            // An empty indexer result gives an empty Properties array, not null.
            fileData.Properties = properties.ToArray();

            return fileData;
        }

        /// <summary>
        /// Convert the type of property in the form extracted by AutoCADIndexer to the Extraction.Interface.Property
        /// intended to be returned by the extractor.
        /// </summary>
        /// <param name="objectProp"></param>
        /// <returns></returns>
        private Property ConvertToProperty(ObjectProperty objectProp)
        {
            // Copies moniker, display name and value but drops ObjectProperty.Type, so the
            // interface Property carries no type information beyond the runtime type of Value.
            Property retval = new Property();
            retval.Moniker = objectProp.Moniker;
            retval.DisplayName = objectProp.DisplayName;
            retval.Value = objectProp.Value;
            return retval;
        }

        /// <summary>
        /// Extract the deep-index object data from a file.
        /// </summary>
        /// <param name="filePath">
        /// Full path to the file.
        /// </param>
        /// <param name="typesToInclude">The object types requested by the caller.
        /// </param>
        /// <returns>
        /// Deep-index object data extracted from the drawing file.
        /// </returns>
        /// <exception cref="System.Exception">
        /// When an error occurs while extracting.
        /// </exception>
        public DeepIndexObjectData[] GetDeepIndexObjectData(string filePath, DeepIndexObjectType[] typesToInclude)
        {
            ACADIndexer idxer = new ACADIndexer();
            IndexStatus indexStatus = null;
            // The DeepIndex option yields properties for many objects, told apart only by
            // ObjectProperty.Id, which ConvertToDeepIndexObjectDatas groups on.
            List<ObjectProperty> objProps = idxer.IndexFile(filePath, ACADIndexer.ACADIndexerOptions.DeepIndex, out indexStatus);

            // Same failure rules as GetFileData: a null or non-Failed status passes, and only the
            // first recorded exception is wrapped.
            if (indexStatus != null && indexStatus.Status == IndexStatus.IndexStatusCode.Failed)
            {
                if (indexStatus.Exceptions.Count > 0 && indexStatus.Exceptions[0] != null)
                {
                    throw new ApplicationException(string.Format(Resources.ErrorWhileIndexingFile, filePath), indexStatus.Exceptions[0]);
                }
                else
                {
                    throw new Exception(string.Format("Deep Index Object extraction failed for '{0}'", filePath));
                }
            }

            // convert the list of properties into the form used for the interface
            DeepIndexObjectData[] allObjects = ConvertToDeepIndexObjectDatas(objProps);
            // A null filter returns every object, including ones whose type is not in
            // m_supportedObjectTypes and ones left with a null ObjectTypeSystemName.
            if (typesToInclude == null)
            {
                return allObjects;
            }

            // keep only the objects whose type was requested
            List<DeepIndexObjectData> included = new List<DeepIndexObjectData>();
            // Each object is checked against each requested type, ignoring case, and the break
            // stops an object being added twice when a type appears twice. For example, types
            // {acdbtext, ACDBTEXT} with objects of types acdbtext and acdblayer give one result,
            // the text object. An empty filter array returns an empty result.
            foreach (DeepIndexObjectData objData in allObjects)
            {
                foreach (DeepIndexObjectType type in typesToInclude)
                {
                    // Null entries in typesToInclude are skipped. An object with a null type never
                    // matches a type whose SystemName is set, so untyped objects only survive a
                    // null filter.
                    if (type != null && string.Compare(type.SystemName, objData.ObjectTypeSystemName, true) == 0)
                    {
                        included.Add(objData);
                        break;
                    }
                }
            }
            // Result order follows allObjects, not the order of typesToInclude.
            return included.ToArray();
        }

        /// <summary>
        /// Convert the list of properties that came from the AutoCADIndexer to an array of DeepIndexObjectsData
        /// objects to be returned by the interface.
        /// </summary>
        /// <param name="props"></param>
        /// <returns></returns>
        private DeepIndexObjectData[] ConvertToDeepIndexObjectDatas(List<ObjectProperty> props)
        {
            // first combine and reorganize the list by object id
            Dictionary<string, List<ObjectProperty>> objectIdToObjProps = new Dictionary<string, List<ObjectProperty>>();

            // A null Id makes the dictionary throw ArgumentNullException. Ids are compared
            // ordinally with case, so ids differing only in case become separate objects.
            foreach (ObjectProperty objProp in props)
            {
                // Properties of one object need not be adjacent in the input. Each is appended to
                // its Id's list in input order, so a later duplicate special moniker overrides an
                // earlier one when the group is converted.
                if (!objectIdToObjProps.ContainsKey(objProp.Id))
                {
                    objectIdToObjProps.Add(objProp.Id, new List<ObjectProperty>());
                }

                objectIdToObjProps[objProp.Id].Add  (objProp);
            }

            // now create a list of DeepIndexObjectData object from the combined and reorganized list of properties
            List<DeepIndexObjectData> retval = new List<DeepIndexObjectData>();
            // Every list holds at least one property, which ConvertToDeepIndexObjectData relies on
            // when it reads objProps[0].
            foreach (List<ObjectProperty> objProps in objectIdToObjProps.Values)
            {
                retval.Add(ConvertToDeepIndexObjectData(objProps));
            }

            return retval.ToArray();
        }

        /// <summary>
        /// Turns one object's property group into a DeepIndexObjectData: the five special monikers
        /// fill dedicated fields, and everything else becomes a generic Property. The group must be
        /// non-empty, and the Id is taken from its first entry.
        /// </summary>
        private DeepIndexObjectData ConvertToDeepIndexObjectData(List<ObjectProperty> objProps)
        {
            string id = objProps[0].Id;
            // Stays null if the group has no subclass property; such an object is kept but never
            // passes a filter naming a type.
            string objectTypeSystemName = null;
            // Name, parent and handle default to empty strings rather than null when their
            // property is missing.
            string name = string.Empty;
            string parentId = string.Empty;
            string appData = string.Empty;
            List<Property> properties = new List<Property>();
            byte[] thumbnail = null;

            // separate special properties, including preview, into values
            foreach (ObjectProperty objProp in objProps)
            {
                // special handling for name and parent, as well as the acdb object type
                if (string.Compare(objProp.Moniker, NAME_MONIKER, true) == 0)
                {
                    // ToString needs a non-null Value. A null here, or in the parent, handle or
                    // subclass branches, throws NullReferenceException and aborts the whole
                    // extraction.
                    name = objProp.Value.ToString();
                }
                else if (string.Compare(objProp.Moniker, PARENT_MONIKER, true) == 0)
                {
                    parentId = objProp.Value.ToString();
                }
                else if (string.Compare(objProp.Moniker, ACDBHANDLE_MONIKER, true) == 0)
                {
                    appData = objProp.Value.ToString();
                }
                else if (string.Compare(objProp.Moniker, SUBCLASS_MONIKER, true) == 0)
                {
                    // An unrecognised class name throws from GetObjectTypeFromAcrxClassName, which
                    // fails the whole GetDeepIndexObjectData call, not just this object.
                    objectTypeSystemName = GetObjectTypeFromAcrxClassName(objProp.Value.ToString());
                }
                else if (string.Compare(objProp.Moniker, DEEPINDEX_THUMBNAIL_MONIKER, true) == 0)
                {
                    // Same cast rule as the file thumbnail: a value that is not a byte array
                    // throws, and null leaves the thumbnail null.
                    thumbnail = (byte[])objProp.Value;
                }
                else
                {
                    // Only properties that are not one of the five special monikers reach the
                    // generic list, in group order.
                    properties.Add(ConvertToProperty(objProp));
                }
            }

            DeepIndexObjectData retval = new DeepIndexObjectData();
            retval.Id = id;
            retval.ParentId = parentId;
            retval.Name = name;
            retval.ApplicationData = appData;
            retval.Thumbnail = thumbnail;
            retval.Properties = properties.ToArray();
            retval.ObjectTypeSystemName = objectTypeSystemName;

            return retval;
        }

        /// <summary>
        /// Creates an image from a PropertyValue returned from AutoCADIndexer. The property value is assumed to be a
        /// byte array.
        /// </summary>
        /// <param name="propertyValueAsByteArray">The value off the thumbnail, expected to a byte array of a bitmap</param>
        /// <returns></returns>
        private Bitmap GetBitmapFromPropertyValue(byte[] propertyValueAsByteArray)
        {
            // Wraps the bytes in a MemoryStream and lets Bitmap decode any image format GDI+
            // recognises. A null array throws ArgumentNullException from MemoryStream, and
            // undecodable bytes throw ArgumentException from Bitmap.
            using (MemoryStream ms = new MemoryStream(propertyValueAsByteArray))
            {
                return new Bitmap(ms);
            }
        }

        /// <summary>
        /// Get the type of database entity from the AcDbRxClassName monikers.  Supported AUTOCAD object classes
        /// are stored in static members of this class and are used to populate the returned array.
        /// </summary>
        /// <param name="acrxClassName">String containing the AcDbRxClass name from AutoCAD</param>
        /// <returns>the object type</returns>
        private string GetObjectTypeFromAcrxClassName(string acrxClassName)
        {
            // Checks nineteen class names in a fixed order, each ignoring case, and returns the
            // SystemName of the matching static type. For example, ACRXCLASSNAME_LAYERTABLERECORD
            // in any letter case returns acdblayertablerecord. Any name that matches none of them
            // reaches the final throw.
            if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_DIMENSION, true) == 0)
            {
                return TYPE_DIMENSION.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_BLOCKDEF, true) == 0)
            {
                return TYPE_BLOCKDEF.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_BLOCKDEF_XREF, true) == 0)
            {
                return TYPE_BLOCKDEF_XREF.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_BLOCKREF, true) == 0)
            {
                return TYPE_BLOCKREF.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_MLEADER, true) == 0)
            {
                return TYPE_MLEADER.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_FEATURECONTROLFRAME, true) == 0)
            {
                return TYPE_FEATURECONTROLFRAME.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_TEXT, true) == 0)
            {
                return TYPE_TEXT.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_ATTRIBUTEREFERENCE, true) == 0)
            {
                return TYPE_ATTRIBUTEREF.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_LINETYPETABLERECORD, true) == 0)
            {
                return TYPE_LINETYPE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_LAYERTABLERECORD, true) == 0)
            {
                return TYPE_LAYER.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_DIMSTYLETABLERECORD, true) == 0)
            {
                return TYPE_DIMSTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_TEXTSTYLETABLERECORD, true) == 0)
            {
                return TYPE_TEXTSTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_VIEWTABLERECORD, true) == 0)
            {
                // View, visual style, multiline style and material SystemNames can be returned
                // from here, although those types are not in m_supportedObjectTypes.
                return TYPE_VIEW.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_DBVISUALSTYLETABLERECORD, true) == 0)
            {
                return TYPE_VISUALSTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_TABLESTYLETABLERECORD, true) == 0)
            {
                return TYPE_TABLESTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_MLINESTYLETABLERECORD, true) == 0)
            {
                return TYPE_MLINESTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_MLEADERSTYLETABLERECORD, true) == 0)
            {
                return TYPE_MLEADERSTYLE.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_MATERIALTABLERECORD, true) == 0)
            {
                return TYPE_MATERIAL.SystemName;
            }
            else if (string.Compare(acrxClassName, PropertyDefConstants.ACRXCLASSNAME_LAYOUTTABLERECORD, true) == 0)
            {
                return TYPE_LAYOUT.SystemName;
            }
            else
            {
                // The message includes the unmatched name, and this generic Exception propagates
                // out of GetDeepIndexObjectData.
                throw new Exception("Unknown AcRxClassName: " + acrxClassName);
            }
        }

        /// <summary>
        /// Extract all the full contents in a file.
        /// </summary>
        /// <param name="filePath">
        /// Full path to the file.
        /// </param>
        /// <returns>
        /// All the full contents extracted from the drawing file.
        /// </returns>
        /// <exception cref="System.Exception">
        /// When an error occurs while extracting.
        /// </exception>
        public string[] GetFullContents(string filePath)
        {
            // A fresh indexer with the FullContents option; its properties are flattened to text
            // below.
            ACADIndexer idxer = new ACADIndexer();
            IndexStatus indexStatus = null;
            List<ObjectProperty> objProps = idxer.IndexFile(filePath, ACADIndexer.ACADIndexerOptions.FullContents, out indexStatus);

            // Same failure rules as the other two extraction methods.
            if (indexStatus != null && indexStatus.Status == IndexStatus.IndexStatusCode.Failed)
            {
                if (indexStatus.Exceptions.Count > 0 && indexStatus.Exceptions[0] != null)
                {
                    throw new ApplicationException(string.Format(Resources.ErrorWhileIndexingFile, filePath), indexStatus.Exceptions[0]);
                }
                else
                {
                    throw new Exception(string.Format("Full Contents extraction failed for '{0}'", filePath));
                }
            }

            List<string> retval = new List<string>();
            // Produces one string per indexer property, in indexer order. Monikers, ids and
            // display names are discarded, and nothing is filtered or de-duplicated. A property
            // with a null Value throws NullReferenceException.
            foreach (ObjectProperty objProp in objProps)
            {
                retval.Add(objProp.Value.ToString());
            }
            return retval.ToArray();
        }

        /// <summary>
        /// This function returns FileExtensionConfig objects for the file extensions specified in the input
        /// array, in the same order as the input array.  If none is present for a given extension, null can
        /// be returned.
        /// </summary>
        /// <param name="fileExtensions"></param>
        /// <returns></returns>
        public FileExtensionConfig[] GetFileExtensionConfigs(string[] fileExtensions)
        {
            // Built once per instance on the first call and reused afterwards; both entries share
            // m_supportedObjectTypes.
            if (m_fileTypeConfigsByExtension == null)
            {
                m_fileTypeConfigsByExtension = new Dictionary<string, FileExtensionConfig>();
                // Keys are upper case, and the dictionary uses the default case-sensitive
                // comparer, so "dwg" or ".DWG" finds no config.
                m_fileTypeConfigsByExtension["DWG"] = new FileExtensionConfig
                {
                    FileExtension = "DWG",
                    FriendlyName = Resources.DWG_FriendlyName,
                    SupportsDeepIndexing = true,
                    SupportsFullContents = true,
                    DeepIndexObjectTypes = m_supportedObjectTypes,
                };
                m_fileTypeConfigsByExtension["DWT"] = new FileExtensionConfig
                {
                    FileExtension = "DWT",
                    FriendlyName = Resources.DWT_FriendlyName,
                    SupportsDeepIndexing = true,
                    SupportsFullContents = true,
                    DeepIndexObjectTypes = m_supportedObjectTypes,
                };
            }

            // create an array in the same order of the configs of the given input array
            List<FileExtensionConfig> retval = new List<FileExtensionConfig>();
            // A null fileExtensions array throws NullReferenceException when enumerated, and a
            // null element throws ArgumentNullException from ContainsKey.
            foreach (string fileExt in fileExtensions)  
            {
                // Output positions match input positions: for {"DWT", "PDF", "DWG"} the result is
                // {DWT config, null, DWG config}. The same config object is returned on every call
                // and for repeated extensions.
                if (m_fileTypeConfigsByExtension.ContainsKey(fileExt))
                {
                    retval.Add(m_fileTypeConfigsByExtension[fileExt]);
                }
                else
                {
                    retval.Add(null);
                }
            }

            return retval.ToArray();
        }
    }
}
