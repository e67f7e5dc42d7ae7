using System;
using System.Xml;

namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
   /// <summary>
   /// Rule of a CompositeTypeStyle: the shared Rule elements (LegendLabel, Filter, Label), nothing
   /// more.
   /// </summary>
   public class CompositeRule : Rule
   { 
      ////////////////////
      // Initialization //
      ////////////////////

      /* Default constructor. */
      public CompositeRule(): base()
      {
      }

      /* Construct object from XML node. */
      public CompositeRule(XmlNode node ): base( node )
      {
      }

      public override void AddToDom(XmlDocument doc, XmlElement node)
      {
         base.AddToDom( doc, node );
      }

      public override LayerDefinitionObject Clone()
      {
         XmlDocument doc = new XmlDocument();
         XmlElement node = doc.CreateElement( "CompositeRule", "" );
         doc.AppendChild(node);
         this.AddToDom( doc, node);
         return new CompositeRule( node );
      }


   } // End of class

} // End of rootnamespace namespace
