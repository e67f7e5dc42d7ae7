using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Symbol reference of a W2DSymbolX, which makes an empty one by default. The code reads and
   /// writes no member of it, so it has none: it is written as an empty element.
   /// </summary>
   public class W2DSymbol : LayerDefinitionObject
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public W2DSymbol(): base()
      {
      }

      /* Construct object from XML node. */
      public W2DSymbol(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "W2DSymbol", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new W2DSymbol( node );
      }


   } // End of class

} // End of rootnamespace namespace
