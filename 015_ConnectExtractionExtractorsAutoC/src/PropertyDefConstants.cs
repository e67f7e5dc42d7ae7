/*
 * Holds the string keys used to describe extracted properties: type names, property set
 * identifiers written as braced GUID strings, the property names or IDs inside each set, and
 * lowercase class names. Each property set identifier sits just above the names that belong to it,
 * so a property is identified by the pair of set identifier and name rather than by the name
 * alone. Every member is a public static field, not a const, so any code can reassign it at
 * runtime, and it cannot be used as a switch case label or attribute argument.
 */
using Connect.Extraction;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
  /// <summary>
  /// Only static fields are declared, so callers read the values through the class name and never
  /// need an instance.
  /// </summary>
  public class PropertyDefConstants
  {
    // PROPERTYDATATYPE
    public static string PROPERTYDATATYPE_NVARCHAR = "nvarchar";
    /// <summary>
    /// The data type names are lowercase words, so comparing them against other text needs matching
    /// case or a case-insensitive comparison.
    /// </summary>
    public static string PROPERTYDATATYPE_INT = "int";
    public static string PROPERTYDATATYPE_DATETIME = "datetime";
    public static string PROPERTYDATATYPE_IMAGE = "image";

    // PROPERTYPROVIDER
    public static string PROPERTYPROVIDER_PROPERTYSETID = "{68EFFCE1-D187-417f-9607-0FD5D4960C4A}";
    /// <summary>
    /// These names share the set above, and "Name" also appears in the deep index set further down,
    /// so the set identifier is needed to tell the two apart.
    /// </summary>
    public static string PROPERTYPROVIDER_NAME_PROPNAME = "Name";
    public static string PROPERTYPROVIDER_CREATEDATE_PROPNAME = "CreateDate";
    public static string PROPERTYPROVIDER_LASTWRITE_PROPNAME = "LastWrite";
    public static string PROPERTYPROVIDER_FILESIZE_PROPNAME = "FileSize";

    // SUMMARYINFO
    public static string SUMMARYINFO_PROPERTYSETID = "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}";
    /// <summary>
    /// These IDs are decimal numbers stored as strings, so they compare as text: "2" matches but
    /// "02" or the integer 2 does not.
    /// </summary>
    public static string SUMMARYINFO_TITLE_PROPID = "2";
    public static string SUMMARYINFO_SUBJECT_PROPID = "3";
    public static string SUMMARYINFO_AUTHOR_PROPID = "4";
    public static string SUMMARYINFO_KEYWORDS_PROPID = "5";
    public static string SUMMARYINFO_COMMENTS_PROPID = "6";
    public static string SUMMARYINFO_LASTAUTHOR_PROPID = "8";
    public static string SUMMARYINFO_REVNUMBER_PROPID = "9";
    public static string SUMMARYINFO_THUMBNAIL_PROPID = "11";

    // ACADSPECIFIC
    public static string ACADSPECIFIC_PROPERTYSETID = "{B725F130-47EF-101A-A5F1-02608C9EEBAC}";
    /// <summary>
    /// The IDs in this set are of two forms: numeric strings down to the contents entry, then plain
    /// words from Dimapost onward.
    /// </summary>
    public static string ACADSPECIFIC_FILESIZE_PROPID = "12";
    public static string ACADSPECIFIC_LASTWRITE_PROPID = "14";
    public static string ACADSPECIFIC_DATECREATED_PROPID = "15";
    public static string ACADSPECIFIC_CONTENTS_PROPID = "19";
    /// <summary>
    /// From here the ID equals a readable name, written with the casing shown, such as "Dimblk1".
    /// </summary>
    public static string ACADSPECIFIC_DIMAPOST_PROPID = "Dimapost";
    public static string ACADSPECIFIC_DIMBLK_PROPID = "Dimblk";
    public static string ACADSPECIFIC_DIMBLK1_PROPID = "Dimblk1";
    public static string ACADSPECIFIC_DIMBLK2_PROPID = "Dimblk2";
    public static string ACADSPECIFIC_DIMPOST_PROPID = "Dimpost";
    public static string ACADSPECIFIC_HYPERLINKBASE_PROPID = "HyperlinkBase";
    public static string ACADSPECIFIC_MENU_PROPID = "Menu";
    public static string ACADSPECIFIC_PROJECTNAME_PROPID = "PropertName";
    public static string ACADSPECIFIC_STYLESHEET_PROPID = "Stylesheet";
    public static string ACADSPECIFIC_DWGCREATORNAME_PROPID = "DwgCreatorName";
    public static string ACADSPECIFIC_DWGCREATORVERSION_PROPID = "DwgCreatorVersion";

    // USERDEFINEDPROPERTY
    public static string USERDEFINEDPROPERTY_PROPERTYSETID = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

    // DEEPINDEX
    public static string DEEPINDEX_PROPERTYSETID = "{4C3C67C3-77A1-43a7-9FC5-20F65324C33F}";
    /// <summary>
    /// The names in the deep index set are PascalCase words, except for the full contents entry,
    /// which is "text".
    /// </summary>
    public static string DEEPINDEX_SUBCLASS_PROPNAME = "SubClass";
    public static string DEEPINDEX_PARENT_PROPNAME = "Parent";
    public static string DEEPINDEX_ACDBHANDLE_PROPNAME = "AcDbHandle";
    public static string DEEPINDEX_NAME_PROPNAME = "Name";
    public static string DEEPINDEX_DESCRIPTION_PROPNAME = "Description";
    public static string DEEPINDEX_XREFSTATUS_PROPNAME = "XRefStatus";
    public static string DEEPINDEX_XREFPATH_PROPNAME = "XRefPath";
    public static string DEEPINDEX_THUMBNAIL_PROPNAME = "Thumbnail";
    public static string DEEPINDEX_BLOCKNAME_PROPNAME = "BlockName";
    public static string DEEPINDEX_PLOTSTYLENAME_PROPNAME = "PlotStyleName";
    public static string DEEPINDEX_ASCIIDESCRIPTION_PROPNAME = "AsciiDescription";
    public static string DEEPINDEX_COMMENTS_PROPNAME = "Comments";
    public static string DEEPINDEX_BIGFONTFILENAME_PROPNAME = "BigFontFileName";
    public static string DEEPINDEX_FILENAME_PROPNAME = "FileName";
    public static string DEEPINDEX_CATEGORYNAME_PROPNAME = "CategoryName";
    /// <summary>
    /// This value is lowercase, unlike the other names in this set, so a case-sensitive match must
    /// use "text" exactly.
    /// </summary>
    public static string DEEPINDEX_FULLCONTENTS_PROPNAME = "text";
    public static string DEEPINDEX_ATTRIBUTETAG_PROPNAME = "Tag";
    public static string DEEPINDEX_ATTRIBUTEPROMPT_PROPNAME = "Prompt";
    public static string DEEPINDEX_ATTRIBUTEVALUE_PROPNAME = "Value";
    

    // DEEPINDEXUSERDEFINED
    public static string DEEPINDEXUSERDEFINED_PROPERTYSETID = "{7E4187C3-F635-4c83-BB92-6F1BD766A84A}";

    // ACRX Classes
    public static string ACRXCLASSNAME_DIMENSION = "acdbdimension";
    /// <summary>
    /// The class names are all lowercase, so text matched against them must be lowercased first or
    /// compared without regard to case.
    /// </summary>
    public static string ACRXCLASSNAME_BLOCKDEF = "acdbblocktablerecord";
    /// <summary>
    /// The value is the block definition name with "_xref" appended, which gives a separate key
    /// from the plain block definition value.
    /// </summary>
    public static string ACRXCLASSNAME_BLOCKDEF_XREF = "acdbblocktablerecord_xref";
    public static string ACRXCLASSNAME_BLOCKREF = "acdbblockreference";
    public static string ACRXCLASSNAME_MLEADER = "acdbmleader";
    public static string ACRXCLASSNAME_FEATURECONTROLFRAME = "acdbfcf";
    public static string ACRXCLASSNAME_TEXT = "acdbtext";
    public static string ACRXCLASSNAME_ATTRIBUTEREFERENCE = "acdbattribute";

    /// <summary>
    /// These values name table record classes and follow the same lowercase rule as the entity
    /// class names above.
    /// </summary>
    public static string ACRXCLASSNAME_LINETYPETABLERECORD = "acdblinetypetablerecord";
    public static string ACRXCLASSNAME_LAYERTABLERECORD = "acdblayertablerecord";
    public static string ACRXCLASSNAME_DIMSTYLETABLERECORD = "acdbdimstyletablerecord";
    public static string ACRXCLASSNAME_TEXTSTYLETABLERECORD = "acdbtextstyletablerecord";
    public static string ACRXCLASSNAME_VIEWTABLERECORD = "acdbviewtablerecord";
    /// <summary>
    /// From here the value drops the "tablerecord" part that the field name carries, for example
    /// "acdbvisualstyle".
    /// </summary>
    public static string ACRXCLASSNAME_DBVISUALSTYLETABLERECORD = "acdbvisualstyle";
    public static string ACRXCLASSNAME_TABLESTYLETABLERECORD = "acdbtablestyle";
    public static string ACRXCLASSNAME_MLINESTYLETABLERECORD = "acdbmlinestyle";
    public static string ACRXCLASSNAME_MLEADERSTYLETABLERECORD = "acdbmleaderstyle";
    public static string ACRXCLASSNAME_MATERIALTABLERECORD = "acdbmaterial";
    public static string ACRXCLASSNAME_LAYOUTTABLERECORD = "acdblayout";
  }
}
