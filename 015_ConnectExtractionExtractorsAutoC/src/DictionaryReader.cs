/*
 * Turns every entry of an AutoCAD dictionary into a flat list of ObjectProperty records. Read
 * opens the dictionary and each of its entries read-only through the caller's transaction. For
 * each entry it emits two common records, the object's handle and its runtime class name, and then
 * whatever the subclass's GetCustomProperties returns. All records for one entry share the entry's
 * handle string as their group, so a consumer can regroup the flat list by object. Subclasses
 * differ only in those extra records: layouts and multileader styles add a name, while materials,
 * mline styles, table styles and visual styles add a name and a description.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;


namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    #region DictionaryReader

    /// <summary>
    ///  Read Dictionaries. Since all dictionaries are similar, use one class with different
    ///  implementations of GetCustomProperties
    /// </summary>

    internal abstract class DictionaryReader
    {
        // Get database specific custom properties
        protected abstract ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId);
        /// <summary>
        /// Reads the properties of all entries of the dictionary
        /// </summary>
        public List<ObjectProperty> Read(Transaction transaction, ObjectId dictionaryId)
        {
            // The capacity of 6 is only an initial size and the list grows as needed. A null or
            // invalid id skips all work, so the caller gets an empty list rather than an
            // exception.
            List<ObjectProperty> properties = new List<ObjectProperty>(6);
            // Make sure that the dictionary exists
            if (!dictionaryId.IsNull && dictionaryId.IsValid)
            {
                // The dictionary is opened through the caller's transaction, so that transaction
                // must already be started, and committing or aborting it stays with the caller.
                using (DBDictionary dbDictionary = transaction.GetObject(dictionaryId, OpenMode.ForRead) as DBDictionary)
                {
                    // Iterate entries
                    foreach (DBDictionaryEntry dd in dbDictionary)
                    {
                        // Each entry's key is looked up again with GetAt to get its ObjectId, and
                        // the object is then opened read-only in the same transaction.
                        using (DBObject obj = transaction.GetObject(dbDictionary.GetAt(dd.Key), OpenMode.ForRead))
                        {
                            // The handle's text form is the group key for every record of this
                            // entry, including the subclass records, because it is passed on to
                            // GetCustomProperties as propertyId.
                            string propertyGroup = obj.Id.Handle.ToString(); 
                            // The handle goes in as kInt with the raw Handle.Value. The class name
                            // comes from GetRXClass. For example, BuildMonikerString(set,
                            // handleProp, intType) yields "handleProp!set!intType".
                            List<ObjectProperty> commonProperties = new List<ObjectProperty>
                            {
                                // Add group properties
                                new ObjectProperty(propertyGroup,
                                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                        PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                        PropertyDefConstants.PROPERTYDATATYPE_INT),
                                    PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                    PropType.kInt,
                                    obj.Id.Handle.Value),
                                new ObjectProperty(propertyGroup,
                                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                        PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                    PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                    PropType.kString,
                                    obj.GetRXClass().Name)
                            };

                            // Add database specific properties
                            commonProperties.AddRange(GetCustomProperties(obj, propertyGroup));
                            // Appending one whole entry at a time keeps each entry's records
                            // contiguous, and entries follow the dictionary's enumeration order.
                            properties.AddRange(commonProperties);
                        }
                    }
                }
            }
            return properties;
        }
    }

    #endregion

    #region Dictionary readers

    /// <summary>
    /// Reads layout dictionary
    /// </summary>

    internal class LayoutDictionaryReader : DictionaryReader
    {
        /// <summary>
        /// The cast result is dereferenced without a check, so this reader must be given a
        /// dictionary whose entries are Layout objects.
        /// </summary>
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // Extract common properties
            Layout layout = obj as Layout;
            // The single record uses the property-name constant itself as its display name, with
            // the layout's LayoutName as the value.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    layout.LayoutName),
            };
        }
    }

    /// <summary>
    /// Reads material dictionary
    /// </summary>

    internal class MaterialDictionaryReader : DictionaryReader
    {
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // The cast result is used directly, so every entry in the dictionary must be a
            // Material.
            Material m = obj as Material;

            // Name uses the constant as its display name, while description uses the localized
            // Resources display name. Both records share the entry's handle group.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId, 
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID, 
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, 
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR), 
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME, 
                    PropType.kString, 
                    m.Name),
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Description,
                    PropType.kString,
                    m.Description),
            };
        }
    }

    /// <summary>
    /// Reads mleader style dictionary
    /// </summary>

    internal class MLeaderStyleDictionaryReader : DictionaryReader
    {
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // Every entry must be an MLeaderStyle, because its Name is read without a null check.
            MLeaderStyle mlineStyle = obj as MLeaderStyle;

            // Only a name record is added, so each multileader style yields three records in
            // total.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    mlineStyle.Name),
            };
        }
    }

    /// <summary>
    /// Reads mline style dictionary
    /// </summary>

    internal class MlineStyleDictionaryReader : DictionaryReader
    {
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // Entries must be MlineStyle objects, because the cast result is dereferenced
            // directly.
            MlineStyle mlineStyle = obj as MlineStyle;

            // Name and description records, built the same way as for materials, so each mline
            // style yields four records in total.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    mlineStyle.Name),
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Description,
                    PropType.kString,
                    mlineStyle.Description),
            };
        }
    }

    /// <summary>
    /// Reads table style dictionary
    /// </summary>

    internal class TableStyleDictionaryReader : DictionaryReader
    {
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // Entries must be TableStyle objects, because the cast result is dereferenced
            // directly.
            TableStyle tableStyle = obj as TableStyle;

            // Adds name and localized description records, four per table style counting the
            // common ones.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    tableStyle.Name),
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Description,
                    PropType.kString,
                    tableStyle.Description),
            };
        }
    }

    /// <summary>
    /// Reads visualstyle dictionary
    /// </summary>

    internal class DBVisualStyleDictionaryReader : DictionaryReader
    {
        protected override ObjectProperty[] GetCustomProperties(DBObject obj, string propertyId)
        {
            // Entries must be DBVisualStyle objects, because Name and Description are read without
            // a check.
            DBVisualStyle visualStyle = obj as DBVisualStyle;

            // Adds name and description records, four per visual style counting the common ones.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    visualStyle.Name),
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                    PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                    PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Description,
                    PropType.kString,
                    visualStyle.Description),
            };
        }
    }
    #endregion
}
