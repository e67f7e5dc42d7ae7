using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Outline of a mark symbol (MarkSymbol.Edge). The code reads and writes no member of it, so it
   /// has none: it is written as an empty element.
   /// </summary>
   public class Stroke : LayerDefinitionObject
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public Stroke(): base()
      {
      }

      /* Construct object from XML node. */
      public Stroke(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "Stroke", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new Stroke( node );
      }


   } // End of class

} // End of rootnamespace namespace
