/*
 * Turns every named record of an AutoCAD symbol table into a flat list of ObjectProperty records.
 * Read opens the table and each of its records read-only through the caller's transaction. For
 * each record it emits three common records (handle, runtime class name and name), all grouped
 * under the handle string, followed by the subclass's GetCustomProperties output. Dimension styles
 * add nothing, layers add plot style name and description, linetypes add comments and ASCII
 * description, and text styles add name, big font file and font file. Views add a category, plus
 * thumbnail bytes when a non-empty thumbnail exists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    /// <summary>
    /// Base class for reading symboltablerecord
    /// </summary>

    internal abstract class SymbolTableRecordReader
    {
        // Get database specific custom properties
        protected abstract ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId);
        /// <summary>
        /// Reads the properties of all named records of the symbol table
        /// </summary>
        public List<ObjectProperty> Read(Transaction transaction, ObjectId symbolTableId)
        {
            // The capacity of 12 is only a starting size and the list grows freely.
            List<ObjectProperty> properties = new List<ObjectProperty>(12);
            // A null or invalid table id returns an empty list without touching the transaction.
            if (!symbolTableId.IsNull && symbolTableId.IsValid)
            {
                // The table is opened through the caller's transaction, which must already be
                // active. Disposal of the wrapper happens when the loop ends.
                using (SymbolTable st = transaction.GetObject(symbolTableId, OpenMode.ForRead) as SymbolTable)
                {
                    // Iterate records
                    foreach (var id in st)
                    {
                        // Enumerating the table yields ObjectIds. Each id is opened read-only as a
                        // SymbolTableRecord in the same transaction.
                        using (var obj = transaction.GetObject(id, OpenMode.ForRead) as SymbolTableRecord)
                        {
                            // Records with a null or empty Name are skipped entirely and emit no
                            // records, not even the handle.
                            if (!string.IsNullOrEmpty(obj.Name))
                            {
                                List<ObjectProperty> commonProperties = new List<ObjectProperty>();
                                // The handle string groups all records for this table record, and
                                // it is passed on to GetCustomProperties.
                                string propertyGroup = obj.Handle.ToString();

                                // Add common properties
                                commonProperties.Add(new ObjectProperty(propertyGroup,
                                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                        PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                        PropertyDefConstants.PROPERTYDATATYPE_INT),
                                    PropertyDefConstants.DEEPINDEX_ACDBHANDLE_PROPNAME,
                                    PropType.kInt,
                                    obj.Id.Handle.Value));
                                // Class name from GetRXClass, stored as a string with the nvarchar
                                // moniker type.
                                commonProperties.Add(new ObjectProperty(propertyGroup,
                                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                        PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                    PropertyDefConstants.DEEPINDEX_SUBCLASS_PROPNAME,
                                    PropType.kString,
                                    obj.GetRXClass().Name));
                                // The record's name is the third common record, so every reader
                                // emits at least three records per named record.
                                commonProperties.Add(new ObjectProperty(propertyGroup,
                                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                                    PropType.kString,
                                    obj.Name));

                                // Add database specific properties
                                commonProperties.AddRange(GetCustomProperties(obj, propertyGroup));
                                // Appending per record keeps each record's properties contiguous,
                                // in table enumeration order.
                                properties.AddRange(commonProperties);
                            }
                        }
                    }
                }
            }
            return properties;
        }
    }

    #region SymbolTableRecord readers

    /// <summary>
    /// Reads dimstyletable
    /// </summary>

    internal class DimStyleTableRecordReader : SymbolTableRecordReader
    {
        /// <summary>
        /// An empty array, so dimension styles produce only the three common records.
        /// </summary>
        protected override ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId)
        {
            return new ObjectProperty[] {};
        }
    }

    /// <summary>
    /// Reads layertable
    /// </summary>

    internal class LayerTableRecordReader : SymbolTableRecordReader
    {
        /// <summary>
        /// Adds the plot style name and description with localized display names. The cast is
        /// dereferenced directly, so the table must hold layer records.
        /// </summary>
        protected override ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId)
        {
            // Extract common properties
            LayerTableRecord layerRec = rec as LayerTableRecord;
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_PLOTSTYLENAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_PlotStyleName,
                    PropType.kString,
                    layerRec.PlotStyleName),
                    new ObjectProperty(propertyId,
                        Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                            PropertyDefConstants.DEEPINDEX_DESCRIPTION_PROPNAME,
                            PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                        Resources.PropertyDisplayName_Description,
                        PropType.kString,
                        layerRec.Description)
            };
        }
    }

    /// <summary>
    /// Reads linetypetable
    /// </summary>

    internal class LinetypeTableRecordReader : SymbolTableRecordReader
    {
        protected override ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId)
        {
            // The table must hold linetype records, because the cast result is used without a
            // check.
            LinetypeTableRecord linetypeRec = rec as LinetypeTableRecord;
            // Comments and ASCII description, each with its own moniker and localized display
            // name.
            return new ObjectProperty[]
            {
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_COMMENTS_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Comments,
                    PropType.kString,
                    linetypeRec.Comments),
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_ASCIIDESCRIPTION_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_AsciiDescription,
                    PropType.kString,
                    linetypeRec.AsciiDescription)
            };
        }
    }

    /// <summary>
    /// Reads TextStyleTable
    /// </summary>

    internal class TextStyleTableRecordReader : SymbolTableRecordReader
    {
        protected override ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId)
        {
            // The table must hold text style records, because the cast result is dereferenced
            // directly.
            TextStyleTableRecord textStyleRecord = rec as TextStyleTableRecord;
            // The name is emitted again here, so each text style carries two name records with the
            // same group and moniker. The file name record uses the constant as its display name
            // rather than a Resources string.
            return new ObjectProperty[]
            {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_NAME_PROPNAME,
                    PropType.kString,
                    textStyleRecord.Name),
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_BIGFONTFILENAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_BigFontFileName,
                    PropType.kString,
                    textStyleRecord.BigFontFileName),
                    new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_FILENAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    PropertyDefConstants.DEEPINDEX_FILENAME_PROPNAME,
                    PropType.kString,
                    textStyleRecord.FileName)
            };
        }
    }

    /// <summary>
    /// Reads viewtable
    /// </summary>

    internal class ViewTableRecordReader : SymbolTableRecordReader
    {
        protected override ObjectProperty[] GetCustomProperties(SymbolTableRecord rec, string propertyId)
        {
            // The table must hold view records, because Thumbnail is read without a null check on
            // the cast.
            ViewTableRecord view = rec as ViewTableRecord;

            // The thumbnail record is added only when a thumbnail exists and its size is not 0 by
            // 0.
            if (view.Thumbnail != null)
            {
                // When both checks pass, the result holds the category plus the thumbnail as BMP
                // bytes from Util.ExtractBitmap, tagged with the image data type in its moniker.
                if (!view.Thumbnail.Size.IsEmpty)
                    return new ObjectProperty[] {
                        new ObjectProperty(propertyId,
                            Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                PropertyDefConstants.DEEPINDEX_CATEGORYNAME_PROPNAME,
                                PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                            Resources.PropertyDisplayName_Category,
                            PropType.kString,
                            view.CategoryName),
                        new ObjectProperty(propertyId,
                            Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                                PropertyDefConstants.DEEPINDEX_THUMBNAIL_PROPNAME,
                                PropertyDefConstants.PROPERTYDATATYPE_IMAGE),
                            Resources.PropertyDisplayName_Thumbnail,
                            PropType.kString,
                            Util.ExtractBitmap(view.Thumbnail))
                    };
            }
            // Reached when the thumbnail is null or empty: only the category record is returned.
            return new ObjectProperty[] {
                new ObjectProperty(propertyId,
                    Util.BuildMonikerString(PropertyDefConstants.DEEPINDEX_PROPERTYSETID,
                        PropertyDefConstants.DEEPINDEX_CATEGORYNAME_PROPNAME,
                        PropertyDefConstants.PROPERTYDATATYPE_NVARCHAR),
                    Resources.PropertyDisplayName_Category,
                    PropType.kString,
                    view.CategoryName)
            };
        }
    }

    #endregion
}
