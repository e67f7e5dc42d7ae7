/*
 * Holds hill shade settings (band, azimuth, altitude, scale factor and extra markup) and converts
 * them to and from XML child elements. The node constructor walks the children once and dispatches
 * by element name, so input order does not matter and a repeated name keeps its last value.
 * AddToDom always writes the elements in one fixed order. Numbers are parsed and formatted with
 * the invariant culture, so the text is the same on any machine. Each value is written when marked
 * required or when it differs from its default.
 */
using System;
using System.Xml;
using System.Globalization;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public class HillShade
		: LayerDefinitionObject
	{
		public HillShade()
		{
		}

		public HillShade(System.Xml.XmlNode node)
			: base(node)
		{
			for(XmlNode child = node.FirstChild ; child != null ; child = child.NextSibling)
				switch(child.Name)
				{
					case "Band":
						CreateBand(child);
						break;
					case "Azimuth": 
						CreateAzimuth(child);
						break;
					case "Altitude": 
						CreateAltitude(child);
						break;
					case "ScaleFactor": 
						CreateScaleFactor(child);
						break;
					case "ExtendedData1": 
						CreateExtendedData1(child);
						break;
				}
		}

		public override void AddToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement node) 
		{
			AddBandToDom(doc, node, "Band");
			AddAzimuthToDom(doc, node, "Azimuth");
			AddAltitudeToDom(doc, node, "Altitude");
			AddScaleFactorToDom(doc, node, "ScaleFactor");
			AddExtendedData1ToDom(doc, node, "ExtendedData1");
		}

		public override LayerDefinitionObject Clone()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement model = doc.CreateElement("HillShade");
			doc.AppendChild(model);
			
			this.AddToDom(doc, model);

			return new HillShade(model);
		}

		#region Band
		public string Band
		{
			get { return _Band; }
			set { _Band = value; OnPropertyChanged ("Band"); }
		}

		private string _Band_Default = "";
		private string _Band = "";
		/// <summary>
		/// Band is required, so it is written even when empty.
		/// </summary>
		private bool _Band_Required = true;
		
		private void AddBandToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_Band_Required || _Band != _Band_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _Band.ToString();
				parent.AppendChild(node) ;
			}
		}

		private void CreateBand(XmlNode node)
		{
			Band = node.InnerText;
		}
		#endregion

		#region Azimuth
		public double Azimuth
		{
			get { return _Azimuth; }
			set { _Azimuth = value; OnPropertyChanged ("Azimuth"); }
		}

		private double _Azimuth_Default = 0.0;
		private double _Azimuth = 0.0;
		/// <summary>
		/// Azimuth is required, so a value of 0.0 still yields &lt;Azimuth&gt;0&lt;/Azimuth&gt;.
		/// </summary>
		private bool _Azimuth_Required = true;
		
		private void AddAzimuthToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_Azimuth_Required || _Azimuth != _Azimuth_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				// Invariant formatting writes 12.5 as "12.5" even under a culture that uses a
				// comma as the decimal separator.
				node.InnerText = _Azimuth.ToString((IFormatProvider)NumberFormatInfo.InvariantInfo);
				parent.AppendChild(node) ;
			}
		}

		private void CreateAzimuth(XmlNode node)
		{
			// Text that is not a number in invariant format, such as "abc" or an empty element,
			// makes double.Parse throw FormatException and aborts the constructor.
			Azimuth = double.Parse(node.InnerText, (IFormatProvider)NumberFormatInfo.InvariantInfo);
		}
		#endregion

		#region Altitude
		public double Altitude
		{
			get { return _Altitude; }
			set { _Altitude = value; OnPropertyChanged ("Altitude"); }
		}

		private double _Altitude_Default = 90.0;
		/// <summary>
		/// Altitude starts at 90.0 and is required, so it is always written.
		/// </summary>
		private double _Altitude = 90.0;
		private bool _Altitude_Required = true;
		
		private void AddAltitudeToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_Altitude_Required || _Altitude != _Altitude_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _Altitude.ToString((IFormatProvider)NumberFormatInfo.InvariantInfo);
				parent.AppendChild(node) ;
			}
		}

		private void CreateAltitude(XmlNode node)
		{
			Altitude = double.Parse(node.InnerText, (IFormatProvider)NumberFormatInfo.InvariantInfo);
		}
		#endregion

		#region ScaleFactor
		public double ScaleFactor
		{
			get { return _ScaleFactor; }
			set { _ScaleFactor = value; OnPropertyChanged ("ScaleFactor"); }
		}

		private double _ScaleFactor_Default = 1.0;
		private double _ScaleFactor = 1.0;
		/// <summary>
		/// Not required: a scale factor of 1.0 is left out of the XML and comes back from the
		/// default on load, while 2.5 is written as &lt;ScaleFactor&gt;2.5&lt;/ScaleFactor&gt;.
		/// </summary>
		private bool _ScaleFactor_Required;
		
		private void AddScaleFactorToDom(System.Xml.XmlDocument doc, System.Xml.XmlElement parent, string name)
		{
			if(_ScaleFactor_Required || _ScaleFactor != _ScaleFactor_Default)
			{
				XmlElement node = doc.CreateElement(name) ;
				node.InnerText = _ScaleFactor.ToString((IFormatProvider)NumberFormatInfo.InvariantInfo);
				parent.AppendChild(node) ;
			}
		}

		private void CreateScaleFactor(XmlNode node)
		{
			ScaleFactor = double.Parse(node.InnerText, (IFormatProvider)NumberFormatInfo.InvariantInfo);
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
			// There is no default field here; ExtendedData1 is written only when non-empty.
			if(_ExtendedData1_Required || _ExtendedData1 != "")
			{
				XmlElement node = doc.CreateElement(name) ;
				// InnerXml keeps the text as markup, so child elements round-trip intact; text
				// that is not well-formed XML makes the setter throw XmlException.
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
