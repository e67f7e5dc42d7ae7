/*
 * Holds static naming data for translating 2012 drawing entity subclasses into the current
 * Currency entity model. It provides class-name strings, prebuilt EntityClass descriptions for
 * folders and files, and one SubEntityClass description per current drawing-object subclass. Two
 * lazily built dictionaries, keyed by lowercase 2012 subclass name, map each supported subclass
 * either to its current SubEntityClass or to its current subclass name.
 * Supported2012FileElementSubClasses lists the same 14 keys. The first read of the SubEntityClass
 * dictionary also loads icons from the resource manager into the shared static SubEntityClass
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Connect.Service.Contracts.R2012
{
    public class EntityClassConversionConstants
    {
        /// <summary>
        /// Being const, this value does not depend on static field initialization order, unlike the
        /// static strings below.
        /// </summary>
        public const string FileSubclassSystemName_2012 = "FSSN_0B66AE4B-C7B0-40C8-B528-1123A95EA84D";

        /// <summary>
        /// The entity class descriptions below copy these values when the type initializes, so a
        /// later reassignment of these static fields does not change their SystemName.
        /// </summary>
        public static string CLASSNAME_FOLDER = "Connect.FileSystem.Folder";
        public static string CLASSNAME_FILE = "Connect.FileSystem.File";
        public static string CLASSNAME_FILEELEMENT = "Connect.FileSystem.FileElement";

        /// <summary>
        /// Subclass names as used in 2012 data, all lowercase. They are the keys of both
        /// dictionaries below and the entries of Supported2012FileElementSubClasses, so a newly
        /// supported subclass has to be added in all three places.
        /// </summary>
        internal static string SUBCLASS_2012_DIMENSION = "acdbdimension";
        internal static string SUBCLASS_2012_BLOCKDEF = "acdbblocktablerecord";
        internal static string SUBCLASS_2012_BLOCKREF = "acdbblockreference";
        internal static string SUBCLASS_2012_MLEADER = "acdbmleader";
        internal static string SUBCLASS_2012_FEATURECONTROLFRAME = "acdbfeaturecontrolframe";
        internal static string SUBCLASS_2012_TEXT = "acdbtext";
        internal static string SUBCLASS_2012_ATTRIBUTEREFERENCE = "acdbattribute";
        internal static string SUBCLASS_2012_LINETYPETABLERECORD = "acdblinetypetablerecord";
        internal static string SUBCLASS_2012_LAYERTABLERECORD = "acdblayertablerecord";
        internal static string SUBCLASS_2012_DIMSTYLETABLERECORD = "acdbdimstyletablerecord";
        internal static string SUBCLASS_2012_TEXTSTYLETABLERECORD = "acdbtextstyletablerecord";
        internal static string SUBCLASS_2012_TABLESTYLETABLERECORD = "acdbtablestyle";
        internal static string SUBCLASS_2012_MLEADERSTYLETABLERECORD = "acdbmleaderstyle";
        internal static string SUBCLASS_2012_LAYOUTTABLERECORD = "acdblayout";

        /// <summary>
        /// Static initializers run in textual order, so CLASSNAME_FOLDER must stay declared above
        /// this field; declared below it, SystemName would be read as null. The folder has one
        /// subclass, a container with five icons named for sizes 16, 32, 50, 75 and 100.
        /// </summary>
        internal static Currency.EntityClass ENTITYCLASS_2013_FOLDER = new Currency.EntityClass()
        {
            SystemName = CLASSNAME_FOLDER,
            FriendlyName = Resources.Folder,
            SubClasses = new Currency.SubEntityClass[] { new Currency.SubEntityClass()
                {
                    SystemName = string.Empty,
                    FriendlyName = Resources.Folder,
                    Icons = new System.Drawing.Bitmap[] {  Resources.Folder_16,
                                                           Resources.Folder_32,
                                                           Resources.Folder_50,
                                                           Resources.Folder_75,
                                                           Resources.Folder_100 },
                    IsContainer=true
                } }
        };

        /// <summary>
        /// The file class has one subclass whose SystemName is the const
        /// FileSubclassSystemName_2012. It is marked as a container and starts with an empty icon
        /// array.
        /// </summary>
        internal static Currency.EntityClass ENTITYCLASS_2013_FILE = new Currency.EntityClass()
        {
            SystemName = CLASSNAME_FILE,
            FriendlyName = Resources.File,
            SubClasses = new Currency.SubEntityClass[] { new Currency.SubEntityClass()
                {
                SystemName = FileSubclassSystemName_2012,
                FriendlyName = Resources.File,
                Icons = new System.Drawing.Bitmap[] { },
                IsContainer=true,
                Category=Resources.CategoryAutoCAD
                } }
        };

        #region systemnames

        /// <summary>
        /// Current subclass system names. Each equals its 2012 counterpart above except the feature
        /// control frame, where 'acdbfeaturecontrolframe' maps to 'acdbfcf'. The view, visual
        /// style, line style and material names have no 2012 counterpart and appear in neither
        /// dictionary.
        /// </summary>
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_DIMENSION = "acdbdimension";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_BLOCK = "acdbblocktablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_BLOCKREFERENCE = "acdbblockreference";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_MLEADER = "acdbmleader";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_FEATURECONTROLFRAME = "acdbfcf";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_TEXT = "acdbtext";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_ATTRIBUTE = "acdbattribute";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_LINETYPE = "acdblinetypetablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_LAYER = "acdblayertablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_DIMSTYLE = "acdbdimstyletablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_TEXTSTYLE = "acdbtextstyletablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_VIEW = "acdbviewtablerecord";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_VISUALSTYLE = "acdbvisualstyle";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_TABLESTYLE = "acdbtablestyle";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_LINESTYLE = "acdbmlinestyle";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_MLEADERSTYLE = "acdbmleaderstyle";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_MATERIAL = "acdbmaterial";
        internal static string SUBCLASS_NAME_CURRENT_OBJECT_LAYOUT = "acdblayout";

        #endregion



        #region current subclass enums
        /// <summary>
        /// One shared SubEntityClass per current subclass, declared below the name strings so those
        /// are set before these initializers read them. The dictionary below hands out these same
        /// instances, so a change made through it affects these fields too. Icons start empty and
        /// are filled on the dictionary's first read.
        /// </summary>
        private static Currency.SubEntityClass SUBCLASS_CURRENT_DIMENSION = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_DIMENSION,
            FriendlyName = Resources.Object_Dimension,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        /// <summary>
        /// Block and block reference are the only subclasses here with IsContainer set to true.
        /// </summary>
        private static Currency.SubEntityClass SUBCLASS_CURRENT_BLOCK = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_BLOCK,
            FriendlyName = Resources.Object_Block,
            Category = Resources.CategoryAutoCAD,
            IsContainer = true,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_BLOCKREFERENCE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_BLOCKREFERENCE,
            FriendlyName = Resources.Object_BlockReference,
            Category = Resources.CategoryAutoCAD,
            IsContainer = true,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_MLEADER = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_MLEADER,
            FriendlyName = Resources.Object_MLeader,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_FEATURECONTROLFRAME = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_FEATURECONTROLFRAME,
            FriendlyName = Resources.Object_FeatureControlFrame,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_TEXT = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_TEXT,
            FriendlyName = Resources.Object_Text,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_ATTRIBUTE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_ATTRIBUTE,
            FriendlyName = Resources.Object_Attribute,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_LINETYPE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_LINETYPE,
            FriendlyName = Resources.Object_LineType,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_LAYER = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_LAYER,
            FriendlyName = Resources.Object_Layer,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_DIMSTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_DIMSTYLE,
            FriendlyName = Resources.Object_DimStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_TEXTSTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_TEXTSTYLE,
            FriendlyName = Resources.Object_TextStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_VIEW = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_VIEW,
            FriendlyName = Resources.Object_View,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_VISUALSTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_VISUALSTYLE,
            FriendlyName = Resources.Object_VisualStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_TABLESTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_TABLESTYLE,
            FriendlyName = Resources.Object_TableStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_LINESTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_LINESTYLE,
            FriendlyName = Resources.Object_LineStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_MLEADERSTYLE = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_MLEADERSTYLE,
            FriendlyName = Resources.Object_MLeaderStyle,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_MATERIAL = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_MATERIAL,
            FriendlyName = Resources.Object_Material,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        private static Currency.SubEntityClass SUBCLASS_CURRENT_LAYOUT = new Currency.SubEntityClass()
        {
            SystemName = SUBCLASS_NAME_CURRENT_OBJECT_LAYOUT,
            FriendlyName = Resources.Object_Layout,
            Category = Resources.CategoryAutoCAD,
            IsContainer = false,
            Icons = new Bitmap[] { }
        };

        #endregion



        #region shared data

        /// <summary>
        /// Backing fields for the two maps; each stays null until its property is first read and is
        /// then kept for the life of the process.
        /// </summary>
        private static Dictionary<string, Currency.SubEntityClass> m_currentFileElementSubEntityClassesBy2012SubClassName = null;
        private static Dictionary<string, string> m_currentFileElementSubClassNamesBy2012SubClassName = null;

        /// <summary>
        /// Lazily builds a map from lowercase 2012 subclass name to the shared current
        /// SubEntityClass. This dictionary uses the default case-sensitive comparer, so callers
        /// must pass lowercase keys: 'acdbtext' is found but 'AcDbText' is not.
        /// </summary>
        internal static Dictionary<string, Currency.SubEntityClass> CurrentFileElementSubEntityClassesBy2012SubClassName
        {
            get
            {
                if (m_currentFileElementSubEntityClassesBy2012SubClassName == null)
                {
                    // Add throws on a repeated key, so each 2012 name may appear only once; the 14
                    // names added here are all different.
                    m_currentFileElementSubEntityClassesBy2012SubClassName = new Dictionary<string, Currency.SubEntityClass>();
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_DIMENSION.ToLower(), SUBCLASS_CURRENT_DIMENSION);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_BLOCKDEF.ToLower(), SUBCLASS_CURRENT_BLOCK);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_BLOCKREF.ToLower(), SUBCLASS_CURRENT_BLOCKREFERENCE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_MLEADER.ToLower(), SUBCLASS_CURRENT_MLEADER);
                    // The lookup key is 'acdbfeaturecontrolframe', but the returned SubEntityClass
                    // has SystemName 'acdbfcf'; this is the only entry where key and SystemName
                    // differ.
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_FEATURECONTROLFRAME.ToLower(), SUBCLASS_CURRENT_FEATURECONTROLFRAME);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_TEXT.ToLower(), SUBCLASS_CURRENT_TEXT);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_ATTRIBUTEREFERENCE.ToLower(), SUBCLASS_CURRENT_ATTRIBUTE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_LINETYPETABLERECORD.ToLower(), SUBCLASS_CURRENT_LINETYPE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_LAYERTABLERECORD.ToLower(), SUBCLASS_CURRENT_LAYER);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_DIMSTYLETABLERECORD.ToLower(), SUBCLASS_CURRENT_DIMSTYLE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_TEXTSTYLETABLERECORD.ToLower(), SUBCLASS_CURRENT_TEXTSTYLE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_TABLESTYLETABLERECORD.ToLower(), SUBCLASS_CURRENT_TABLESTYLE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_MLEADERSTYLETABLERECORD.ToLower(), SUBCLASS_CURRENT_MLEADERSTYLE);
                    m_currentFileElementSubEntityClassesBy2012SubClassName.Add(SUBCLASS_2012_LAYOUTTABLERECORD.ToLower(), SUBCLASS_CURRENT_LAYOUT);

                    // Same sizes as the folder icons. For each key, resource names are built as
                    // key_size, for example 'acdbdimension_16' through 'acdbdimension_100'.
                    int[] iconSizes = new int[] { 16, 32, 50, 75, 100 };
                    // Only the Icons property of each value is replaced and the dictionary itself
                    // is not modified, so enumerating Keys during the loop does not throw.
                    foreach (string subClassName in m_currentFileElementSubEntityClassesBy2012SubClassName.Keys)
                    {
                        List<Bitmap> icons = new List<Bitmap>();
                        string resourceName = string.Empty;
                        foreach (int size in iconSizes)
                        {
                            resourceName = string.Format("{0}_{1}", subClassName, size);
                            // A missing resource yields null and a resource of another type fails
                            // the Bitmap check, so both are skipped; any exception from the lookup
                            // is swallowed. Each subclass therefore ends up with between zero and
                            // five icons, in ascending size order.
                            try
                            {
                                object resource = Resources.ResourceManager.GetObject(resourceName);
                                if (resource is Bitmap)
                                {
                                    icons.Add(resource as Bitmap);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Replaces the empty array set at initialization with the icons that were
                        // found.
                        m_currentFileElementSubEntityClassesBy2012SubClassName[subClassName].Icons = icons.ToArray();
                    }
                }
                // Later reads skip the build and return the same instance, including the icons
                // loaded on the first read.
                return m_currentFileElementSubEntityClassesBy2012SubClassName;
            }
        }

        /// <summary>
        /// Lazily builds a map from 2012 subclass name to current subclass name, with lowercase
        /// values. Unlike the map above, it compares keys with OrdinalIgnoreCase, so
        /// 'AcDbFeatureControlFrame' finds 'acdbfcf'.
        /// </summary>
        internal static Dictionary<string, string> CurrentFileElementSubClassNamesBy2012SubClassName
        {
            get
            {
                if (m_currentFileElementSubClassNamesBy2012SubClassName == null)
                {
                    // The ToLower calls leave these names unchanged, since every constant is
                    // already lowercase; they keep keys and values lowercase if a constant is
                    // later edited to mixed case.
                    m_currentFileElementSubClassNamesBy2012SubClassName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_DIMENSION.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_DIMENSION.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_BLOCKDEF.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_BLOCK.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_BLOCKREF.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_BLOCKREFERENCE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_MLEADER.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_MLEADER.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_FEATURECONTROLFRAME.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_FEATURECONTROLFRAME.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_TEXT.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_TEXT.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_ATTRIBUTEREFERENCE.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_ATTRIBUTE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_LINETYPETABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_LINETYPE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_LAYERTABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_LAYER.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_DIMSTYLETABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_DIMSTYLE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_TEXTSTYLETABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_TEXTSTYLE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_TABLESTYLETABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_TABLESTYLE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_MLEADERSTYLETABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_MLEADERSTYLE.ToLower());
                    m_currentFileElementSubClassNamesBy2012SubClassName.Add(SUBCLASS_2012_LAYOUTTABLERECORD.ToLower(), SUBCLASS_NAME_CURRENT_OBJECT_LAYOUT.ToLower());
                }
                return m_currentFileElementSubClassNamesBy2012SubClassName;
            }
        }

        /// <summary>
        /// Builds a new array on every read, so a caller can change the returned array without
        /// affecting other callers. It lists the 14 names in their declared lowercase form, in the
        /// same order they are added to both dictionaries.
        /// </summary>
        public static string[] Supported2012FileElementSubClasses
        {
            get
            {
                return new string[]
                {
                    SUBCLASS_2012_DIMENSION,
                    SUBCLASS_2012_BLOCKDEF,
                    SUBCLASS_2012_BLOCKREF,
                    SUBCLASS_2012_MLEADER,
                    SUBCLASS_2012_FEATURECONTROLFRAME,
                    SUBCLASS_2012_TEXT,
                    SUBCLASS_2012_ATTRIBUTEREFERENCE,
                    SUBCLASS_2012_LINETYPETABLERECORD,
                    SUBCLASS_2012_LAYERTABLERECORD,
                    SUBCLASS_2012_DIMSTYLETABLERECORD,
                    SUBCLASS_2012_TEXTSTYLETABLERECORD,
                    SUBCLASS_2012_TABLESTYLETABLERECORD,
                    SUBCLASS_2012_MLEADERSTYLETABLERECORD,
                    SUBCLASS_2012_LAYOUTTABLERECORD
                };
            }
        }

        #endregion
    }


}
