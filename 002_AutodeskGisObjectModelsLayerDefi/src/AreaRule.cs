using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Rule of an AreaTypeStyle: the shared Rule elements (LegendLabel, Filter, Label), nothing
   /// more.
   /// </summary>
   public class AreaRule : Rule
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public AreaRule(): base()
      {
      }

      /* Construct object from XML node. */
      public AreaRule(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "AreaRule", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new AreaRule( node );
      }


   } // End of class

} // End of rootnamespace namespace
