/*
 * Reads and writes a composite type style as XML. The node constructor adds every CompositeRule
 * child to a collection and keeps ExtendedData1 as raw markup, and AddToDom writes the rules first
 * and then ExtendedData1. The base constructor runs InitializeComplexMembers, which creates the
 * collection before the loop here adds to it. The setter hooks the collection's change events, so
 * adding or removing rules raises ModelChanged.
 */
using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public class CompositeTypeStyle
		: FeatureTypeStyle
	{
		public CompositeTypeStyle()
		{
		}

		public CompositeTypeStyle(System.Xml.XmlNode node)
			: base(node)
		{
			// Every CompositeRule element is appended, so repeated elements give several rules;
			// unknown child names are ignored.
			for(XmlNode child = node.FirstChild ; child != null ; child = child.NextSibling)
				switch(child.Name)
				{
					case "CompositeRule":
						CreateCompositeRule(child);
						break;
					case "ExtendedData1": 
						CreateExtendedData1(child);
						break;
				}
		}

		#region Model
		protected override void InitializeComplexMembers()
		{
			base.InitializeComplexMembers();

			CompositeRules = new CompositeRuleCollection();
		}
		#endregion

		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
			base.AddToDom(doc, node);

			AddCompositeRulesToDom(doc, node, "CompositeRule");
			AddExtendedData1ToDom(doc, node, "ExtendedData1");
		}

		public override LayerDefinitionObject Clone()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement model = doc.CreateElement("CompositeTypeStyle");
			doc.AppendChild(model);
			
			// Clone writes into a throwaway document and parses it back, so the copy shares no
			// child objects and none of the original's event subscribers.
			this.AddToDom(doc, model);

			return new CompositeTypeStyle(model);
		}

		#region CompositeRules
		public CompositeRuleCollection CompositeRules
		{
			get { return _CompositeRules; }
			set {
				// The old collection is unhooked first so it stops forwarding its changes here.
				if (_CompositeRules != null)
					_CompositeRules.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler (OnCollectionChanged);
				
				_CompositeRules = value;
                OnPropertyChanged ("CompositeRule");

				if (_CompositeRules != null)
					_CompositeRules.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler (OnCollectionChanged);
			}
		}

		private CompositeRuleCollection _CompositeRules;
		
		private void AddCompositeRulesToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			foreach(CompositeRule item in _CompositeRules)
			{
				XmlElement node = doc.CreateElement(name) ;
				parent.AppendChild(node) ;
				item.AddToDom(doc, node);
			}
		}

		private void CreateCompositeRule(XmlNode node)
		{
			_CompositeRules.Add(new CompositeRule(node));
		}
		#endregion

		#region ExtendedData1
		public string ExtendedData1
		{
			get { return _ExtendedData1; }
			set { _ExtendedData1 = value; OnPropertyChanged ("ExtendedData1"); }
		}

		private string _ExtendedData1 = "";
		private bool _ExtendedData1_Required;
		
		private void AddExtendedData1ToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// Required is false by default, so an empty string produces no element at all.
			if(_ExtendedData1_Required || _ExtendedData1 != "")
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerXml = _ExtendedData1;
				parent.AppendChild(node) ;
			}
		}

		private void CreateExtendedData1(XmlNode node)
		{
			ExtendedData1 = node.InnerXml;
		}
		#endregion
	}
}
