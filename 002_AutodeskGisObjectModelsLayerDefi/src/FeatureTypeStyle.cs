/*
 * Abstract base for type styles; it parses no XML and its AddToDom writes nothing, leaving
 * serialization to subclasses.
 */
using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public abstract class FeatureTypeStyle
		: LayerDefinitionObject
	{
		public FeatureTypeStyle()
		{
		}

		public FeatureTypeStyle(System.Xml.XmlNode node)
			: base(node)
		{
		}

		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
		}
	}
}
