using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Fill of a mark symbol (MarkSymbol.Fill). The code reads and writes no member of it, so it
   /// has none: it is written as an empty element.
   /// </summary>
   public class Fill : LayerDefinitionObject
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public Fill(): base()
      {
      }

      /* Construct object from XML node. */
      public Fill(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "Fill", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new Fill( node );
      }


   } // End of class

} // End of rootnamespace namespace
