using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	/// <summary>
	/// Base of the layer kinds (VectorLayerDefinition); it holds no elements of its own.
	/// </summary>
	public abstract class BaseLayerDefinition
		: LayerDefinitionObject
	{
		public BaseLayerDefinition()
		{
		}

		public BaseLayerDefinition(System.Xml.XmlNode node)
			: base(node)
		{
		}

		/// <summary>
		/// Writes nothing; subclasses add their own elements.
		/// </summary>
		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
		}
	}
}
