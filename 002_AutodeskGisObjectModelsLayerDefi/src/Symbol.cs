/*
 * Abstract base for point symbols that hold unit, size context, size, rotation, an aspect flag and
 * an insertion point, read from and written to XML child elements. The node constructor dispatches
 * each child by name and ignores names it does not know, so subclasses can run their own loop over
 * the same node for their extra elements. AddToDom writes the values in a fixed order, each one
 * only when required or when it differs from its default. Sizes, rotation and insertion point are
 * kept as strings and never parsed here, so any text is stored and written back unchanged.
 */
using System;
using System.Xml;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public abstract class Symbol
		: LayerDefinitionObject
	{
		public Symbol()
		{
		}

		public Symbol(System.Xml.XmlNode node)
			: base(node)
		{
			// A repeated element overwrites the earlier value, because each Create method simply
			// assigns the property.
			for(XmlNode child = node.FirstChild ; child != null ; child = child.NextSibling)
				switch(child.Name)
				{
					case "Unit":
						CreateUnit(child);
						break;
					case "SizeContext": 
						CreateSizeContext(child);
						break;
					case "SizeX": 
						CreateSizeX(child);
						break;
					case "SizeY": 
						CreateSizeY(child);
						break;
					case "Rotation": 
						CreateRotation(child);
						break;
					case "MaintainAspect": 
						CreateMaintainAspect(child);
						break;
					case "InsertionPointX": 
						CreateInsertionPointX(child);
						break;
					case "InsertionPointY": 
						CreateInsertionPointY(child);
						break;
				}
		}

		/// <summary>
		/// The call order here sets the element order in the output, whatever the input order was.
		/// </summary>
		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
			AddUnitToDom(doc, node, "Unit");
			AddSizeContextToDom(doc, node, "SizeContext");
			AddSizeXToDom(doc, node, "SizeX");
			AddSizeYToDom(doc, node, "SizeY");
			AddRotationToDom(doc, node, "Rotation");
			AddMaintainAspectToDom(doc, node, "MaintainAspect");
			AddInsertionPointXToDom(doc, node, "InsertionPointX");
			AddInsertionPointYToDom(doc, node, "InsertionPointY");
		}
		#region Unit
		public LengthUnit Unit
		{
			get { return _Unit; }
			set { _Unit = value; OnPropertyChanged ("Unit"); }
		}

		/// <summary>
		/// Unit is required, so Centimeters is still written, as the enum name returned by
		/// ToString.
		/// </summary>
		private LengthUnit _Unit_Default = LengthUnit.Centimeters;
		private LengthUnit _Unit = LengthUnit.Centimeters;
		private bool _Unit_Required = true;
		
		private void AddUnitToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_Unit_Required || _Unit != _Unit_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _Unit.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateUnit(XmlNode node)
		{
			// Enum.Parse matches member names case-sensitively, also accepts a numeric string, and
			// throws ArgumentException for an unknown name.
			Unit = (LengthUnit)Enum.Parse(_Unit.GetType(), node.InnerText);
		}
		#endregion

		#region SizeContext
		public SizeContext SizeContext
		{
			get { return _SizeContext; }
			set { _SizeContext = value; OnPropertyChanged ("SizeContext"); }
		}

		private SizeContext _SizeContext_Default = SizeContext.DeviceUnits;
		private SizeContext _SizeContext = SizeContext.DeviceUnits;
		/// <summary>
		/// SizeContext is also required, so DeviceUnits always appears in the output.
		/// </summary>
		private bool _SizeContext_Required = true;
		
		private void AddSizeContextToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_SizeContext_Required || _SizeContext != _SizeContext_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _SizeContext.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateSizeContext(XmlNode node)
		{
			SizeContext = (SizeContext)Enum.Parse(_SizeContext.GetType(), node.InnerText);
		}
		#endregion

		#region SizeX
		public string SizeX
		{
			get { return _SizeX; }
			set { _SizeX = value; OnPropertyChanged ("SizeX"); }
		}

		private string _SizeX_Default = "0.3";
		private string _SizeX = "0.3";
		private bool _SizeX_Required = true;
		
		private void AddSizeXToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// The comparison is ordinal string equality, so "0.30" counts as different from "0.3";
			// SizeX is required anyway, so it is always written.
			if(_SizeX_Required || _SizeX != _SizeX_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _SizeX.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateSizeX(XmlNode node)
		{
			// The text is stored as it is, with no number check.
			SizeX = node.InnerText;
		}
		#endregion

		#region SizeY
		public string SizeY
		{
			get { return _SizeY; }
			set { _SizeY = value; OnPropertyChanged ("SizeY"); }
		}

		private string _SizeY_Default = "0.3";
		private string _SizeY = "0.3";
		/// <summary>
		/// SizeY mirrors SizeX: required, default "0.3", stored as text.
		/// </summary>
		private bool _SizeY_Required = true;
		
		private void AddSizeYToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_SizeY_Required || _SizeY != _SizeY_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _SizeY.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateSizeY(XmlNode node)
		{
			SizeY = node.InnerText;
		}
		#endregion

		#region Rotation
		public string Rotation
		{
			get { return _Rotation; }
			set { _Rotation = value; OnPropertyChanged ("Rotation"); }
		}

		private string _Rotation_Default = "0";
		private string _Rotation = "0";
		private bool _Rotation_Required;
		
		private void AddRotationToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// Rotation is optional: the string "0" is omitted, while "0.0" or "45" is written
			// because the comparison is textual.
			if(_Rotation_Required || _Rotation != _Rotation_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _Rotation.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateRotation(XmlNode node)
		{
			// Reading assigns through the property, so PropertyChanged fires, though no outside
			// listener can be attached yet during construction.
			Rotation = node.InnerText;
		}
		#endregion

		#region MaintainAspect
		public bool MaintainAspect
		{
			get { return _MaintainAspect; }
			set { _MaintainAspect = value; OnPropertyChanged ("MaintainAspect"); }
		}

		private bool _MaintainAspect_Default = true;
		private bool _MaintainAspect = true;
		/// <summary>
		/// MaintainAspect is optional with default true, so only false is written.
		/// </summary>
		private bool _MaintainAspect_Required;
		
		private void AddMaintainAspectToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_MaintainAspect_Required || _MaintainAspect != _MaintainAspect_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				// bool.ToString gives "False", which is lowered to "false" for the XML; bool.Parse
				// accepts either case when reading it back.
				node.InnerText = _MaintainAspect.ToString().ToLower();
				parent.AppendChild(node) ;
			}
		}

		private void CreateMaintainAspect(XmlNode node)
		{
			// Any text other than true or false (ignoring case and surrounding whitespace) makes
			// bool.Parse throw FormatException.
			MaintainAspect = bool.Parse(node.InnerText);
		}
		#endregion

		#region InsertionPointX
		public string InsertionPointX
		{
			get { return _InsertionPointX; }
			set { _InsertionPointX = value; OnPropertyChanged ("InsertionPointX"); }
		}

		private string _InsertionPointX_Default = "0.5";
		private string _InsertionPointX = "0.5";
		private bool _InsertionPointX_Required;
		
		private void AddInsertionPointXToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			// Optional with default "0.5", so the default pair writes neither InsertionPointX nor
			// InsertionPointY, and setting X to "0" writes only InsertionPointX.
			if(_InsertionPointX_Required || _InsertionPointX != _InsertionPointX_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _InsertionPointX.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateInsertionPointX(XmlNode node)
		{
			InsertionPointX = node.InnerText;
		}
		#endregion

		#region InsertionPointY
		public string InsertionPointY
		{
			get { return _InsertionPointY; }
			set { _InsertionPointY = value; OnPropertyChanged ("InsertionPointY"); }
		}

		private string _InsertionPointY_Default = "0.5";
		private string _InsertionPointY = "0.5";
		private bool _InsertionPointY_Required;
		
		private void AddInsertionPointYToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_InsertionPointY_Required || _InsertionPointY != _InsertionPointY_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _InsertionPointY.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateInsertionPointY(XmlNode node)
		{
			InsertionPointY = node.InnerText;
		}
		#endregion
	}
}
