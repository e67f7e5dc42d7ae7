using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Text label of a rule (Rule.Label): the shared Symbol elements, nothing more.
   /// </summary>
   public class TextSymbol : Symbol
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public TextSymbol(): base()
      {
      }

      /* Construct object from XML node. */
      public TextSymbol(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "TextSymbol", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new TextSymbol( node );
      }


   } // End of class

} // End of rootnamespace namespace
