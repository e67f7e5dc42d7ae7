using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Scale range of a vector layer; it holds the layer's AreaTypeStyle, and so its area rules.
   /// </summary>
   public class VectorScaleRange : LayerDefinitionObject
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private AreaTypeStyle _AreaTypeStyle;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public VectorScaleRange(): base()
      {
      }

      /* Construct object from XML node. */
      public VectorScaleRange(XmlNode node ): base( node )
      {
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "AreaTypeStyle" : CreateAreaTypeStyle( child ) ; break;  
            }
         }
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         AddAreaTypeStyleToDom( doc, node, "AreaTypeStyle" );
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "VectorScaleRange", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new VectorScaleRange( node );
      }

      /// <summary>
      /// Changes inside the style, its rules among them, are passed on through
      /// OnChildModelChanged; the handler moves to a replaced style, and null detaches it.
      /// </summary>
      public AreaTypeStyle AreaTypeStyle
      {
         get {  return _AreaTypeStyle ;  }
         set
         {
            if ( _AreaTypeStyle != null )
               _AreaTypeStyle.ModelChanged -= OnChildModelChanged;
            _AreaTypeStyle = value;
            OnPropertyChanged("AreaTypeStyle");
            if ( _AreaTypeStyle != null )
               _AreaTypeStyle.ModelChanged += OnChildModelChanged;
         }
      }

      /// <summary>
      /// A null style writes nothing rather than an empty element.
      /// </summary>
      private void AddAreaTypeStyleToDom(XmlDocument doc, XmlElement parent, string name)
      {
         if ( _AreaTypeStyle != null )
         {
            XmlElement node = doc.CreateElement( name, "" );
            parent.AppendChild( node );
            _AreaTypeStyle.AddToDom(doc, node);
         }
      }

      private void CreateAreaTypeStyle( XmlNode node )
      {
         AreaTypeStyle = new AreaTypeStyle( node );
      }


   } // End of class

} // End of rootnamespace namespace
