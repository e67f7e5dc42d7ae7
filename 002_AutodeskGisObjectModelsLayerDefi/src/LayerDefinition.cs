using System;
using Autodesk.Gis.ObjectModels.Common;
using System.Linq;
using System.Xml;
using System.Globalization;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   public class VectorLayerDefinition : BaseLayerDefinition
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private string _FeatureName_Default = "";
      private string _FeatureName = "";
      /// <summary>
      /// True, so a FeatureName element is written even when the name is empty.
      /// </summary>
      private bool _FeatureName_Required = true;
      /// <summary>
      /// Never assigned, so it holds the enum's default value, and that is what the current value
      /// is compared against when serializing.
      /// </summary>
      private FeatureNameType _FeatureNameType_Default;
      private FeatureNameType _FeatureNameType;
      private bool _FeatureNameType_Required = true;
      private string _Filter_Default = "";
      private string _Filter = "";
      /// <summary>
      /// False, so an empty Filter equals its default and no Filter element is written.
      /// </summary>
      private bool _Filter_Required;
      /// <summary>
      /// Starts null here. InitializeComplexMembers assigns an empty collection, and
      /// CreatePropertyMapping adds to it.
      /// </summary>
      private NameStringPairCollection _PropertyMappings;
      private string _Geometry_Default = "";
      private string _Geometry = "";
      private bool _Geometry_Required = true;
      private string _Url_Default = "";
      private string _Url = "";
      private bool _Url_Required;
      private string _ToolTip_Default = "";
      private string _ToolTip = "";
      private bool _ToolTip_Required;
      private VectorScaleRangeCollection _VectorScaleRanges;
      /// <summary>
      /// Holds raw XML markup, not plain text. It is read and written through InnerXml, and it has
      /// no separate default field because it is compared with a literal empty string.
      /// </summary>
      private string _ExtendedData1 = "";
      private bool _ExtendedData1_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public VectorLayerDefinition(): base()
      {
      }

      /* Construct object from XML node. */
      public VectorLayerDefinition(XmlNode node ): base( node )
      {
         // Walks only the direct children, in document order. Names the switch does not list are
         // skipped without error. A repeated scalar element overwrites the earlier value, so the
         // last one wins, while repeated collection elements are all appended in order.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            // Matching on child.Name is case-sensitive, so an element named "filter" would be
            // ignored.
            switch ( child.Name )
            {
               case "FeatureName" : CreateFeatureName( child ) ; break;  
               case "FeatureNameType" : CreateFeatureNameType( child ) ; break;  
               case "Filter" : CreateFilter( child ) ; break;  
               case "PropertyMapping" : CreatePropertyMapping( child ) ; break;  
               case "Geometry" : CreateGeometry( child ) ; break;  
               case "Url" : CreateUrl( child ) ; break;  
               case "ToolTip" : CreateToolTip( child ) ; break;  
               case "VectorScaleRange" : CreateVectorScaleRange( child ) ; break;  
               case "ExtendedData1" : CreateExtendedData1( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Gives both collections non-null empty values through their property setters, so the change
      /// handlers are attached. The XML constructor's Create methods expect these collections to
      /// exist before they add to them.
      /// </summary>
      protected override void InitializeComplexMembers()
      {
         // The base members are set up first, then this class's collections.
         base.InitializeComplexMembers();
         PropertyMappings = new NameStringPairCollection();
         VectorScaleRanges = new VectorScaleRangeCollection();
      }

      /// <summary>
      /// The base class's elements come first, then this class's elements in the order listed here.
      /// That order sets the child order in the output XML. Each collection writes one element per
      /// item, and an empty collection writes none.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
         AddFeatureNameToDom( doc, node, "FeatureName" );
         AddFeatureNameTypeToDom( doc, node, "FeatureNameType" );
         AddFilterToDom( doc, node, "Filter" );
         AddPropertyMappingsToDom( doc, node, "PropertyMapping" );
         AddGeometryToDom( doc, node, "Geometry" );
         AddUrlToDom( doc, node, "Url" );
         AddToolTipToDom( doc, node, "ToolTip" );
         AddVectorScaleRangesToDom( doc, node, "VectorScaleRange" );
         AddExtendedData1ToDom( doc, node, "ExtendedData1" );
      }

      /// <summary>
      /// Makes a deep copy by serializing. The element name is only a container; the XML
      /// constructor reads just its children. A property that AddToDom leaves out because it equals
      /// its default comes back as that same default, so the copy matches the source.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "VectorLayerDefinition", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new VectorLayerDefinition( node );
      }

      public string FeatureName
      {
         get {  return _FeatureName;  }
         set
         {
            _FeatureName = value;
            OnPropertyChanged("FeatureName");
         }
      }

      private void AddFeatureNameToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Example: FeatureName is required, so an empty name still yields an empty FeatureName
         // element and the element is never left out.
         if ( _FeatureName_Required || _FeatureName != (string)_FeatureName_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _FeatureName.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateFeatureName( XmlNode node )
      {
         FeatureName = node.InnerText;
      }

      public FeatureNameType FeatureNameType
      {
         get {  return _FeatureNameType;  }
         set
         {
            _FeatureNameType = value;
            OnPropertyChanged("FeatureNameType");
         }
      }

      private void AddFeatureNameTypeToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // FeatureNameType is required too, so the element is written even when the value equals
         // the default.
         if ( _FeatureNameType_Required || _FeatureNameType != (FeatureNameType)_FeatureNameType_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            // The enum's ToString gives the member name, and that is the text
            // CreateFeatureNameType parses back.
            node.InnerText = _FeatureNameType.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateFeatureNameType( XmlNode node )
      {
          // Enum.Parse uses the runtime type of the current field, so text that matches no member
          // name throws instead of being skipped. The match is case-sensitive, because this
          // overload does not ignore case.
          this.FeatureNameType = (FeatureNameType)Enum.Parse(_FeatureNameType.GetType(), node.InnerText);
      }

      public string Filter
      {
         get {  return _Filter;  }
         set
         {
            _Filter = value;
            OnPropertyChanged("Filter");
         }
      }

      private void AddFilterToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Example: with Filter set to "" the condition is false (not required, equal to default),
         // so no element is written. Any non-empty filter string is written.
         if ( _Filter_Required || _Filter != (string)_Filter_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Filter.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateFilter( XmlNode node )
      {
         Filter = node.InnerText;
      }

      /// <summary>
      /// Replacing the collection moves the CollectionChanged subscription from the old instance to
      /// the new one. This means edits inside the current collection still reach
      /// OnCollectionChanged, and the discarded collection no longer does.
      /// </summary>
      public NameStringPairCollection PropertyMappings
      {
         get {  return _PropertyMappings ;  }
         set
         {
            if ( _PropertyMappings != null )
               _PropertyMappings.CollectionChanged -= OnCollectionChanged;
            _PropertyMappings = value;
            // The property name raised here is the singular "PropertyMapping", which matches the
            // XML element name rather than the property's own name.
            OnPropertyChanged("PropertyMapping");
            if ( _PropertyMappings != null )
               _PropertyMappings.CollectionChanged += OnCollectionChanged;
         }
      }

      /// <summary>
      /// Writes one PropertyMapping element for each pair, in collection order. The empty element
      /// is appended to the parent before the pair fills it, so the pair writes into a node that is
      /// already attached to the document.
      /// </summary>
      private void AddPropertyMappingsToDom( XmlDocument doc, XmlElement parent, string name )
      {
         foreach ( NameStringPair item in _PropertyMappings )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            item.AddToDom( doc, node );
         }
      }

      private void CreatePropertyMapping( XmlNode node )
      {
         // Each PropertyMapping element becomes one more pair. Nothing checks for duplicates, so
         // two elements with the same name produce two entries.
         _PropertyMappings.Add( new NameStringPair( node ) );
      }

      public string Geometry
      {
         get {  return _Geometry;  }
         set
         {
            _Geometry = value;
            OnPropertyChanged("Geometry");
         }
      }

      private void AddGeometryToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Geometry is required, so the element is always written, even when empty.
         if ( _Geometry_Required || _Geometry != (string)_Geometry_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Geometry.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateGeometry( XmlNode node )
      {
         Geometry = node.InnerText;
      }

      public string Url
      {
         get {  return _Url;  }
         set
         {
            _Url = value;
            OnPropertyChanged("Url");
         }
      }

      private void AddUrlToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Url is optional, so an empty Url produces no element. Reading it back then leaves the
         // initial empty string, which matches the source.
         if ( _Url_Required || _Url != (string)_Url_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Url.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateUrl( XmlNode node )
      {
         Url = node.InnerText;
      }

      public string ToolTip
      {
         get {  return _ToolTip;  }
         set
         {
            _ToolTip = value;
            OnPropertyChanged("ToolTip");
         }
      }

      private void AddToolTipToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // ToolTip follows the same optional rule: it is written only when it is non-empty.
         if ( _ToolTip_Required || _ToolTip != (string)_ToolTip_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _ToolTip.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateToolTip( XmlNode node )
      {
         ToolTip = node.InnerText;
      }

      public VectorScaleRangeCollection VectorScaleRanges
      {
         get {  return _VectorScaleRanges ;  }
         set
         {
            if ( _VectorScaleRanges != null )
               _VectorScaleRanges.CollectionChanged -= OnCollectionChanged;
            _VectorScaleRanges = value;
            // Raises "VectorScaleRange", the singular element name, just as PropertyMappings does.
            OnPropertyChanged("VectorScaleRange");
            if ( _VectorScaleRanges != null )
               _VectorScaleRanges.CollectionChanged += OnCollectionChanged;
         }
      }

      /// <summary>
      /// Each range becomes its own VectorScaleRange element, in collection order. Nothing wraps
      /// the list, so the ranges sit directly under the parent node.
      /// </summary>
      private void AddVectorScaleRangesToDom( XmlDocument doc, XmlElement parent, string name )
      {
         foreach ( VectorScaleRange item in _VectorScaleRanges )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            item.AddToDom( doc, node );
         }
      }

      private void CreateVectorScaleRange( XmlNode node )
      {
         // Requires VectorScaleRanges to be non-null already. Ranges are appended in the order
         // they appear in the XML.
         _VectorScaleRanges.Add( new VectorScaleRange( node ) );
      }

      public string ExtendedData1
      {
         get {  return _ExtendedData1;  }
         set
         {
            _ExtendedData1 = value;
            OnPropertyChanged("ExtendedData1");
         }
      }

      private void AddExtendedData1ToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Written only when non-empty. Because InnerXml is assigned, the string must be
         // well-formed XML content: plain text is kept, but markup that does not parse throws
         // during serialization.
         if ( _ExtendedData1_Required || _ExtendedData1 != (string)"" )
         {
            XmlElement node = doc.CreateElement(name, "");
            // InnerXml parses the stored string into child nodes, so nested elements keep their
            // structure instead of being escaped as text.
            node.InnerXml = _ExtendedData1;
            parent.AppendChild(node);
         }
      }

      private void CreateExtendedData1( XmlNode node )
      {
          // InnerXml keeps the child markup as a string. This lets unknown extension elements
          // survive a load-and-save cycle unchanged.
          ExtendedData1 = node.InnerXml;
      }


   } // End of class

   public class PointSymbolization2D : PointSymbolization
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private string _ExtendedData1 = "";
      /// <summary>
      /// False, so ExtendedData1 is written only when it holds content.
      /// </summary>
      private bool _ExtendedData1_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public PointSymbolization2D(): base()
      {
      }

      /* Construct object from XML node. */
      public PointSymbolization2D(XmlNode node ): base( node )
      {
         // The base constructor reads the base class's children from the same node. This loop only
         // picks out ExtendedData1, and other names fall through.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "ExtendedData1" : CreateExtendedData1( child ) ; break;  
            }
         }
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         // The base class writes its elements first, so ExtendedData1 always ends up after them.
         base.AddToDom( doc, node );
         AddExtendedData1ToDom( doc, node, "ExtendedData1" );
      }

      /// <summary>
      /// Round-trips through XML like the other Clone methods, so the copy's ExtendedData1 is
      /// parsed again from the serialized markup.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "PointSymbolization2D", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new PointSymbolization2D( node );
      }

      public string ExtendedData1
      {
         get {  return _ExtendedData1;  }
         set
         {
            _ExtendedData1 = value;
            OnPropertyChanged("ExtendedData1");
         }
      }

      private void AddExtendedData1ToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Same rule as in the vector layer: an empty string writes nothing, and any other value
         // is parsed as markup.
         if ( _ExtendedData1_Required || _ExtendedData1 != (string)"" )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerXml = _ExtendedData1;
            parent.AppendChild(node);
         }
      }

      private void CreateExtendedData1( XmlNode node )
      {
          ExtendedData1 = node.InnerXml;
      }


   } // End of class

   public class MarkSymbol : Symbol
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private Shape _Shape_Default = Shape.Circle;
      private Shape _Shape = Shape.Circle;
      /// <summary>
      /// True, so Shape is written even when it is Circle. The default comparison never decides the
      /// outcome.
      /// </summary>
      private bool _Shape_Required = true;
      /// <summary>
      /// Fill and Edge start null and are written only when set, so a mark symbol can have neither,
      /// either one or both.
      /// </summary>
      private Fill _Fill;
      private Stroke _Edge;
      private string _ExtendedData1 = "";
      private bool _ExtendedData1_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public MarkSymbol(): base()
      {
      }

      /* Construct object from XML node. */
      public MarkSymbol(XmlNode node ): base( node )
      {
         // Shape, Fill, Edge and ExtendedData1 are matched here, and every other child name is
         // ignored.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "Shape" : CreateShape( child ) ; break;  
               case "Fill" : CreateFill( child ) ; break;  
               case "Edge" : CreateEdge( child ) ; break;  
               case "ExtendedData1" : CreateExtendedData1( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Output order is the base elements, then Shape, Fill, Edge and ExtendedData1. Fill and Edge
      /// are left out when they are null.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
         AddShapeToDom( doc, node, "Shape" );
         AddFillToDom( doc, node, "Fill" );
         AddEdgeToDom( doc, node, "Edge" );
         AddExtendedData1ToDom( doc, node, "ExtendedData1" );
      }

      /// <summary>
      /// The copy gets new Fill and Stroke instances built from the serialized XML, not the
      /// source's objects.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "MarkSymbol", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new MarkSymbol( node );
      }

      public Shape Shape
      {
         get {  return _Shape;  }
         set
         {
            _Shape = value;
            OnPropertyChanged("Shape");
         }
      }

      private void AddShapeToDom( XmlDocument doc, XmlElement parent, string name )
      {
         if ( _Shape_Required || _Shape != (Shape)_Shape_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            // Writes the member name, for example "Circle", which CreateShape parses back.
            node.InnerText = _Shape.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateShape( XmlNode node )
      {
          // Text outside the Shape member names throws from Enum.Parse.
          this.Shape = (Shape)Enum.Parse(_Shape.GetType(), node.InnerText);
      }

      /// <summary>
      /// Swaps the ModelChanged subscription from the old fill to the new one, so changes inside
      /// the current fill reach OnChildModelChanged. Setting null detaches the handler and drops
      /// the Fill element from later output.
      /// </summary>
      public Fill Fill
      {
         get {  return _Fill ;  }
         set
         {
            if ( _Fill != null )
               _Fill.ModelChanged -= OnChildModelChanged;
            _Fill = value;
            OnPropertyChanged("Fill");
            if ( _Fill != null )
               _Fill.ModelChanged += OnChildModelChanged;
         }
      }

      /// <summary>
      /// The empty Fill element is attached before the fill writes its own children into it.
      /// </summary>
      private void AddFillToDom(XmlDocument doc, XmlElement parent, string name)
      {
         if ( _Fill != null )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            _Fill.AddToDom(doc, node);
         }
      }

      private void CreateFill( XmlNode node )
      {
         // Goes through the property setter, so the new Fill is subscribed to OnChildModelChanged
         // as it is loaded.
         this.Fill = new Fill( node );
      }

      /// <summary>
      /// Works like Fill: replacing the stroke moves the ModelChanged subscription to the new
      /// value.
      /// </summary>
      public Stroke Edge
      {
         get {  return _Edge ;  }
         set
         {
            if ( _Edge != null )
               _Edge.ModelChanged -= OnChildModelChanged;
            _Edge = value;
            OnPropertyChanged("Edge");
            if ( _Edge != null )
               _Edge.ModelChanged += OnChildModelChanged;
         }
      }

      /// <summary>
      /// Writes nothing when Edge is null. When reading, a missing Edge element leaves Edge null.
      /// </summary>
      private void AddEdgeToDom(XmlDocument doc, XmlElement parent, string name)
      {
         if ( _Edge != null )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            _Edge.AddToDom(doc, node);
         }
      }

      private void CreateEdge( XmlNode node )
      {
         // Goes through the setter, so the parsed stroke is wired to OnChildModelChanged.
         Edge = new Stroke( node );
      }

      public string ExtendedData1
      {
         get {  return _ExtendedData1;  }
         set
         {
            _ExtendedData1 = value;
            OnPropertyChanged("ExtendedData1");
         }
      }

      private void AddExtendedData1ToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Empty content is skipped. Anything else is parsed as XML when assigned.
         if ( _ExtendedData1_Required || _ExtendedData1 != (string)"" )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerXml = _ExtendedData1;
            parent.AppendChild(node);
         }
      }

      private void CreateExtendedData1( XmlNode node )
      {
          ExtendedData1 = node.InnerXml;
      }


   } // End of class

   public class ImageSource : LayerDefinitionObject
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private string _ResourceId_Default = "";
      /// <summary>
      /// ResourceId is required, so its element appears even when empty. LibraryItemName is
      /// optional and is written only when non-empty.
      /// </summary>
      private string _ResourceId = "";
      private bool _ResourceId_Required = true;
      private string _LibraryItemName_Default = "";
      private string _LibraryItemName = "";
      private bool _LibraryItemName_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public ImageSource(): base()
      {
      }

      /* Construct object from XML node. */
      public ImageSource(XmlNode node ): base( node )
      {
         // Reads only ResourceId and LibraryItemName, and other child elements are ignored.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "ResourceId" : CreateResourceId( child ) ; break;  
               case "LibraryItemName" : CreateLibraryItemName( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Writes this class's two elements, ResourceId first, then LibraryItemName.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         AddResourceIdToDom( doc, node, "ResourceId" );
         AddLibraryItemNameToDom( doc, node, "LibraryItemName" );
      }

      /// <summary>
      /// The copy is rebuilt from the two serialized string elements.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "ImageSource", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new ImageSource( node );
      }

      public string ResourceId
      {
         get {  return _ResourceId;  }
         set
         {
            _ResourceId = value;
            OnPropertyChanged("ResourceId");
         }
      }

      private void AddResourceIdToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Example: an empty ResourceId still writes an empty ResourceId element, because the
         // Required flag short-circuits the comparison.
         if ( _ResourceId_Required || _ResourceId != (string)_ResourceId_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _ResourceId.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateResourceId( XmlNode node )
      {
         ResourceId = node.InnerText;
      }

      public string LibraryItemName
      {
         get {  return _LibraryItemName;  }
         set
         {
            _LibraryItemName = value;
            OnPropertyChanged("LibraryItemName");
         }
      }

      private void AddLibraryItemNameToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Example: LibraryItemName "" is not written. Any other value is written as text, with
         // XML special characters escaped by InnerText.
         if ( _LibraryItemName_Required || _LibraryItemName != (string)_LibraryItemName_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _LibraryItemName.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateLibraryItemName( XmlNode node )
      {
         LibraryItemName = node.InnerText;
      }


   } // End of class

   public class AreaTypeStyle : FeatureTypeStyle
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private AreaRuleCollection _AreaRules;
      private string _ExtendedData1 = "";
      private bool _ExtendedData1_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public AreaTypeStyle(): base()
      {
      }

      /* Construct object from XML node. */
      public AreaTypeStyle(XmlNode node ): base( node )
      {
         // Every AreaRule child adds one rule, in document order. An ExtendedData1 element keeps
         // its raw markup.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "AreaRule" : CreateAreaRule( child ) ; break;  
               case "ExtendedData1" : CreateExtendedData1( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Creates the empty rule collection through the setter, so its CollectionChanged event is
      /// handled. CreateAreaRule needs the collection to exist.
      /// </summary>
      protected override void InitializeComplexMembers()
      {
         base.InitializeComplexMembers();
         AreaRules = new AreaRuleCollection();
      }

      /// <summary>
      /// The base style's elements come first, then one AreaRule per rule, then ExtendedData1.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
         AddAreaRulesToDom( doc, node, "AreaRule" );
         AddExtendedData1ToDom( doc, node, "ExtendedData1" );
      }

      /// <summary>
      /// Rules are rebuilt from their serialized XML, so the copy holds new AreaRule objects.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "AreaTypeStyle", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new AreaTypeStyle( node );
      }

      /// <summary>
      /// Moves the CollectionChanged subscription to the new collection, and raises the change
      /// under the singular name "AreaRule".
      /// </summary>
      public AreaRuleCollection AreaRules
      {
         get {  return _AreaRules ;  }
         set
         {
            if ( _AreaRules != null )
               _AreaRules.CollectionChanged -= OnCollectionChanged;
            _AreaRules = value;
            OnPropertyChanged("AreaRule");
            if ( _AreaRules != null )
               _AreaRules.CollectionChanged += OnCollectionChanged;
         }
      }

      /// <summary>
      /// An empty collection writes no AreaRule elements. Reading that back gives an empty
      /// collection again, once InitializeComplexMembers has run.
      /// </summary>
      private void AddAreaRulesToDom( XmlDocument doc, XmlElement parent, string name )
      {
         foreach ( AreaRule item in _AreaRules )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            item.AddToDom( doc, node );
         }
      }

      private void CreateAreaRule( XmlNode node )
      {
         _AreaRules.Add( new AreaRule( node ) );
      }

      public string ExtendedData1
      {
         get {  return _ExtendedData1;  }
         set
         {
            _ExtendedData1 = value;
            OnPropertyChanged("ExtendedData1");
         }
      }

      private void AddExtendedData1ToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Same rule as the other classes: written only when non-empty, and parsed as markup.
         if ( _ExtendedData1_Required || _ExtendedData1 != (string)"" )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerXml = _ExtendedData1;
            parent.AppendChild(node);
         }
      }

      private void CreateExtendedData1( XmlNode node )
      {
          ExtendedData1 = node.InnerXml;
      }


   } // End of class

   public class GridSurfaceStylization : LayerDefinitionObject
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private string _Band_Default = "";
      /// <summary>
      /// Band and DefaultColor are required, so they are always written. ZeroValue and Scale are
      /// optional and are written only when they differ from their defaults.
      /// </summary>
      private string _Band = "";
      private bool _Band_Required = true;
      /// <summary>
      /// Unassigned, so it is 0.0. A ZeroValue of exactly 0 is therefore not written.
      /// </summary>
      private double _ZeroValue_Default;
      private double _ZeroValue;
      private bool _ZeroValue_Required;
      /// <summary>
      /// The default is 1. Example: Scale 1 writes nothing, and Scale 2.5 writes "2.5".
      /// </summary>
      private double _Scale_Default = (double)1;
      private double _Scale = (double)1;
      private bool _Scale_Required;
      private string _DefaultColor_Default = "";
      private string _DefaultColor = "";
      private bool _DefaultColor_Required = true;
      private string _ExtendedData1 = "";
      private bool _ExtendedData1_Required;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public GridSurfaceStylization(): base()
      {
      }

      /* Construct object from XML node. */
      public GridSurfaceStylization(XmlNode node ): base( node )
      {
         // ZeroValue and Scale go through Double.Parse, so malformed numeric text throws out of
         // this constructor.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "Band" : CreateBand( child ) ; break;  
               case "ZeroValue" : CreateZeroValue( child ) ; break;  
               case "Scale" : CreateScale( child ) ; break;  
               case "DefaultColor" : CreateDefaultColor( child ) ; break;  
               case "ExtendedData1" : CreateExtendedData1( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Writes this class's elements in the order Band, ZeroValue, Scale, DefaultColor,
      /// ExtendedData1.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         AddBandToDom( doc, node, "Band" );
         AddZeroValueToDom( doc, node, "ZeroValue" );
         AddScaleToDom( doc, node, "Scale" );
         AddDefaultColorToDom( doc, node, "DefaultColor" );
         AddExtendedData1ToDom( doc, node, "ExtendedData1" );
      }

      /// <summary>
      /// Both numbers make an exact round trip, since "R"-free invariant formatting of a double
      /// followed by parsing reproduces the value for the cases written here only as far as
      /// ToString keeps the digits.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "GridSurfaceStylization", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new GridSurfaceStylization( node );
      }

      public string Band
      {
         get {  return _Band;  }
         set
         {
            _Band = value;
            OnPropertyChanged("Band");
         }
      }

      private void AddBandToDom( XmlDocument doc, XmlElement parent, string name )
      {
         if ( _Band_Required || _Band != (string)_Band_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Band.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateBand( XmlNode node )
      {
         Band = node.InnerText;
      }

      public double ZeroValue
      {
         get {  return _ZeroValue;  }
         set
         {
            _ZeroValue = value;
            OnPropertyChanged("ZeroValue");
         }
      }

      private void AddZeroValueToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Compares with exact double equality. NaN never equals the default, so a NaN ZeroValue
         // is always written, as "NaN".
         if ( _ZeroValue_Required || _ZeroValue != (double)_ZeroValue_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            // Uses the invariant culture so the decimal separator is always a dot, for example
            // "0.5" and never "0,5", whatever the machine's culture.
            node.InnerText = _ZeroValue.ToString( NumberFormatInfo.InvariantInfo );
            parent.AppendChild(node);
         }
      }

      private void CreateZeroValue( XmlNode node )
      {
         // Parses with the invariant culture to match the writer, so text written on one machine
         // reads the same on any other.
         ZeroValue = Double.Parse( node.InnerText, NumberFormatInfo.InvariantInfo );
      }

      public double Scale
      {
         get {  return _Scale;  }
         set
         {
            _Scale = value;
            OnPropertyChanged("Scale");
         }
      }

      private void AddScaleToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Example: Scale set to 1.0 equals the default, so the element is left out. A reader that
         // sees no Scale element then keeps the initial value of 1.
         if ( _Scale_Required || _Scale != (double)_Scale_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Scale.ToString( NumberFormatInfo.InvariantInfo );
            parent.AppendChild(node);
         }
      }

      private void CreateScale( XmlNode node )
      {
         // Throws FormatException for non-numeric text, and OverflowException on older frameworks
         // when the value is out of double's range.
         Scale = Double.Parse( node.InnerText, NumberFormatInfo.InvariantInfo );
      }

      public string DefaultColor
      {
         get {  return _DefaultColor;  }
         set
         {
            _DefaultColor = value;
            OnPropertyChanged("DefaultColor");
         }
      }

      private void AddDefaultColorToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // DefaultColor is required, so an empty color still writes an empty element.
         if ( _DefaultColor_Required || _DefaultColor != (string)_DefaultColor_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _DefaultColor.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateDefaultColor( XmlNode node )
      {
         DefaultColor = node.InnerText;
      }

      public string ExtendedData1
      {
         get {  return _ExtendedData1;  }
         set
         {
            _ExtendedData1 = value;
            OnPropertyChanged("ExtendedData1");
         }
      }

      private void AddExtendedData1ToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Raw markup is written only when non-empty. Unlike the other properties it has no
         // separate default field.
         if ( _ExtendedData1_Required || _ExtendedData1 != (string)"" )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerXml = _ExtendedData1;
            parent.AppendChild(node);
         }
      }

      private void CreateExtendedData1( XmlNode node )
      {
          // Loads the child content as markup text, which is kept as-is for the next save.
          ExtendedData1 = node.InnerXml;
      }


   } // End of class

} // End of rootnamespace namespace
