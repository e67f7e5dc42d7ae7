/*
 * Holds a name and a string value that are read from the Name and Value child elements of an XML
 * node and written back the same way. Clone copies by writing to a new document and parsing the
 * result. Both setters raise a property-change notification.
 */
using System;
using System.Xml;
using Autodesk.Gis.ObjectModels.LayerDefinition;

namespace Autodesk.Gis.ObjectModels.Common
{
   /// <summary>
   /// Name and string value, both required: a vector layer's PropertyMapping elements. It derives
   /// from LayerDefinitionObject so that its edits bubble up through the owning collection.
   /// </summary>
   public class NameStringPair : LayerDefinitionObject
   { 
      ////////////////
      // Attributes //
      //////////////// 

      private string _Name_Default = "";
      /// <summary>
      /// Because the required flags are true, the default values never stop an element from being
      /// written.
      /// </summary>
      private string _Name = "";
      private bool _Name_Required = true;
      private string _Value_Default = "";
      private string _Value = "";
      private bool _Value_Required = true;

      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public NameStringPair(): base()
      {
      }

      /* Construct object from XML node. */
      public NameStringPair(XmlNode node ): base( node )
      {
         // Children with other names are skipped. If Name appears twice, the last one wins,
         // because each read overwrites the value.
         for ( XmlNode child = node.FirstChild; child != null; child = child.NextSibling )
         {
            switch ( child.Name )
            {
               case "Name" : CreateName( child ) ; break;  
               case "Value" : CreateValue( child ) ; break;  
            }
         }
      }

      /// <summary>
      /// Name is written before Value, so a clone keeps that element order.
      /// </summary>
      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         AddNameToDom( doc, node, "Name" );
         AddValueToDom( doc, node, "Value" );
      }

      /// <summary>
      /// Round-tripping through a detached XmlDocument gives a copy that shares no state with this
      /// object.
      /// </summary>
      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "NameStringPair", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new NameStringPair( node );
      }

      public string Name
      {
         get {  return _Name;  }
         set
         {
            // There is no equality check, so assigning the current value still raises the
            // notification.
            _Name = value;
            OnPropertyChanged("Name");
         }
      }

      private void AddNameToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // With _Name_Required true, this test always passes: a Name of "" still writes an empty
         // Name element.
         if ( _Name_Required || _Name != (string)_Name_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Name.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateName( XmlNode node )
      {
         // An empty element yields "". The setter is used so the notification also fires while
         // parsing.
         Name = node.InnerText;
      }

      public string Value
      {
         get {  return _Value;  }
         set
         {
            _Value = value;
            OnPropertyChanged("Value");
         }
      }

      private void AddValueToDom( XmlDocument doc, XmlElement parent, string name )
      {
         // Works like AddNameToDom: an empty Value is still written as an empty element.
         if ( _Value_Required || _Value != (string)_Value_Default )
         {
            XmlElement node = doc.CreateElement(name, "");
            node.InnerText = _Value.ToString();
            parent.AppendChild(node);
         }
      }

      private void CreateValue( XmlNode node )
      {
         Value = node.InnerText;
      }


   } // End of class

} // End of rootnamespace namespace
