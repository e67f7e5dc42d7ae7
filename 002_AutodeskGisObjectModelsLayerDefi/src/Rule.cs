/*
 * Abstract base for rules that reads and writes a legend label, an optional filter and an optional
 * TextSymbol label as XML children. The node constructor dispatches children by element name, and
 * AddToDom writes them as LegendLabel, Filter, Label. The Label setter moves the ModelChanged
 * forwarding from the old symbol to the new one, so edits inside the label reach listeners on the
 * rule.
 */
using System;
using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public abstract class Rule
		: LayerDefinitionObject
	{
		public Rule()
		{
		}

		public Rule(System.Xml.XmlNode node)
			: base(node)
		{
			for(XmlNode child = node.FirstChild ; child != null ; child = child.NextSibling)
				switch(child.Name)
				{
					case "LegendLabel":
						CreateLegendLabel(child);
						break;
					case "Filter": 
						CreateFilter(child);
						break;
					case "Label": 
						CreateLabel(child);
						break;
				}
		}

		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
			AddLegendLabelToDom(doc, node, "LegendLabel");
			AddFilterToDom(doc, node, "Filter");
			AddLabelToDom(doc, node, "Label");
		}

		#region LegendLabel
		public string LegendLabel
		{
			get { return _LegendLabel; }
			set { _LegendLabel = value; OnPropertyChanged ("LegendLabel"); }
		}

		private string _LegendLabel_Default = "";
		private string _LegendLabel = "";
		/// <summary>
		/// LegendLabel is required, so an empty label is still written as an empty element.
		/// </summary>
		private bool _LegendLabel_Required = true;
		
		private void AddLegendLabelToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_LegendLabel_Required || _LegendLabel != _LegendLabel_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _LegendLabel.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateLegendLabel(XmlNode node)
		{
			LegendLabel = node.InnerText;
		}
		#endregion

		#region Filter
		public string Filter
		{
			get { return _Filter; }
			set { _Filter = value; OnPropertyChanged ("Filter"); }
		}

		private string _Filter_Default = "";
		private string _Filter = "";
		/// <summary>
		/// Filter is optional and defaults to empty, so a rule without a filter has no Filter
		/// element.
		/// </summary>
		private bool _Filter_Required;
		
		private void AddFilterToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_Filter_Required || _Filter != _Filter_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _Filter.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateFilter(XmlNode node)
		{
			Filter = node.InnerText;
		}
		#endregion

		#region Label
		public TextSymbol Label
		{
			get { return _Label; }
			set {
				// The old label is unhooked so it stops forwarding changes after being replaced.
				if (_Label != null)
					_Label.ModelChanged -= new EventHandler (OnChildModelChanged);

				_Label = value;
                OnPropertyChanged ("Label");

				if (_Label != null)
					_Label.ModelChanged += new EventHandler (OnChildModelChanged);
			}
		}

		private TextSymbol _Label;
		
		private void AddLabelToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// A null label writes nothing; otherwise a Label element is appended and the symbol
			// fills it.
			if(_Label != null)
			{
				XmlElement child = doc.CreateElement(name) ;
				parent.AppendChild(child) ;
				_Label.AddToDom(doc, child);
			}
		}

		private void CreateLabel(XmlNode node)
		{
			Label = new TextSymbol(node);
		}
		#endregion
	}
}
