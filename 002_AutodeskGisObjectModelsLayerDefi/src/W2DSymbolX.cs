/*
 * Extends the point symbol with an embedded W2DSymbol, fill, line and text colours, and extra
 * markup. Construction runs in layers: the base constructor creates a default W2DSymbol through
 * InitializeComplexMembers, Symbol's loop reads the shared elements, and the loop here then reads
 * the rest from the same node, replacing the default W2DSymbol if one is present. AddToDom mirrors
 * this by letting Symbol write its elements before adding its own.
 */
using System;
using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public class W2DSymbolX
		: Symbol
	{
		public W2DSymbolX()
		{
		}

		public W2DSymbolX(System.Xml.XmlNode node)
			: base(node)
		{
			// Names handled by Symbol fall through this switch, and names handled here fall
			// through Symbol's, so each child is consumed once.
			for(XmlNode child = node.FirstChild ; child != null ; child = child.NextSibling)
				switch(child.Name)
				{
					case "W2DSymbol":
						CreateW2DSymbol(child);
						break;
					case "FillColor": 
						CreateFillColor(child);
						break;
					case "LineColor": 
						CreateLineColor(child);
						break;
					case "TextColor": 
						CreateTextColor(child);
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

			// Creating it here means that a symbol read from XML without a W2DSymbol element, or
			// built with the parameterless constructor, still has one, so AddToDom writes a
			// W2DSymbol element.
			this.W2DSymbol = new W2DSymbol(); 
		}
		#endregion

		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
			// This must come first so the inherited elements come before W2DSymbol in the output.
			base.AddToDom(doc, node);

			AddW2DSymbolToDom(doc, node, "W2DSymbol");
			AddFillColorToDom(doc, node, "FillColor");
			AddLineColorToDom(doc, node, "LineColor");
			AddTextColorToDom(doc, node, "TextColor");
			AddExtendedData1ToDom(doc, node, "ExtendedData1");
		}

		public override LayerDefinitionObject Clone()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement model = doc.CreateElement("W2DSymbolX");
			doc.AppendChild(model);
			
			// Writing and then parsing gives an independent copy, including a fresh W2DSymbol
			// parsed from the written element.
			this.AddToDom(doc, model);

			return new W2DSymbolX(model);
		}

		#region W2DSymbol
		public W2DSymbol W2DSymbol
		{
			get { return _W2DSymbol; }
			set {
				// When parsing replaces the default instance made during initialization, that
				// instance is unhooked here and stops forwarding changes.
				if (_W2DSymbol != null)
					_W2DSymbol.ModelChanged -= new EventHandler (OnChildModelChanged);

				_W2DSymbol = value;
                OnPropertyChanged ("W2DSymbol");

				if (_W2DSymbol != null)
					_W2DSymbol.ModelChanged += new EventHandler (OnChildModelChanged);
			}
		}

		private W2DSymbol _W2DSymbol;
		
		private void AddW2DSymbolToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// Only assigning null suppresses the element, because initialization always supplies
			// an instance.
			if(_W2DSymbol != null)
			{
				XmlElement child = doc.CreateElement(name) ;
				parent.AppendChild(child) ;
				_W2DSymbol.AddToDom(doc, child);
			}
		}

		private void CreateW2DSymbol(XmlNode node)
		{
			W2DSymbol = new W2DSymbol(node);
		}
		#endregion

		#region FillColor
		public string FillColor
		{
			get { return _FillColor; }
			set { _FillColor = value; OnPropertyChanged ("FillColor"); }
		}

		private string _FillColor_Default = "";
		private string _FillColor = "";
		/// <summary>
		/// Colours are optional and default to empty, so an unset colour writes no element.
		/// </summary>
		private bool _FillColor_Required;
		
		private void AddFillColorToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_FillColor_Required || _FillColor != _FillColor_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				// The colour text is written unchanged, with no format check.
				node.InnerText = _FillColor.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateFillColor(XmlNode node)
		{
			FillColor = node.InnerText;
		}
		#endregion

		#region LineColor
		public string LineColor
		{
			get { return _LineColor; }
			set { _LineColor = value; OnPropertyChanged ("LineColor"); }
		}

		private string _LineColor_Default = "";
		private string _LineColor = "";
		private bool _LineColor_Required;
		
		private void AddLineColorToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_LineColor_Required || _LineColor != _LineColor_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _LineColor.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateLineColor(XmlNode node)
		{
			LineColor = node.InnerText;
		}
		#endregion

		#region TextColor
		public string TextColor
		{
			get { return _TextColor; }
			set { _TextColor = value; OnPropertyChanged ("TextColor"); }
		}

		private string _TextColor_Default = "";
		private string _TextColor = "";
		private bool _TextColor_Required;
		
		private void AddTextColorToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_TextColor_Required || _TextColor != _TextColor_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _TextColor.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateTextColor(XmlNode node)
		{
			TextColor = node.InnerText;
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
			// Written only when non-empty; the content goes in as markup, so malformed text makes
			// InnerXml throw XmlException.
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
