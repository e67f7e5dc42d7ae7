/*
 * Common base for the layer definition model: every object can write itself into an XML element,
 * render itself as an XML string, be cloned, and report changes. Property setters call
 * OnPropertyChanged, which raises both PropertyChanged and ModelChanged. ModelChanged also carries
 * changes up from child objects and collections, so a listener on the root sees edits anywhere
 * below it.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Autodesk.Gis.ObjectModels.LayerDefinition
{
	public abstract class LayerDefinitionObject
		: INotifyPropertyChanged
	{
		public LayerDefinitionObject ()
		{
			// This runs before any derived constructor body, so overrides of
			// InitializeComplexMembers cannot rely on state set in those bodies.
			InitializeComplexMembers ();
		}

		public LayerDefinitionObject (System.Xml.XmlNode node)
		{
			InitializeComplexMembers ();

			// base class has nothing to serialize
		}

		public string ToXml ()
		{
			XmlDocument doc = new XmlDocument ();
			// base.ToString() gives the full type name, and the text after the last dot becomes
			// the root element name, e.g. "Autodesk.Gis.ObjectModels.LayerDefinition.HillShade"
			// becomes "HillShade".
			string name = base.ToString ();
			name = name.Substring (name.LastIndexOf ('.') + 1);
			XmlElement root = doc.CreateElement (name);
			doc.AppendChild (root);
			AddToDom (doc, root);

			StringWriter writer = new StringWriter ();
			XmlTextWriter xmlWriter = new XmlTextWriter (writer);
			doc.WriteTo (xmlWriter);

			return writer.ToString ();
		}

		public abstract void AddToDom (XmlDocument doc, XmlElement node);

		public abstract LayerDefinitionObject Clone ();

		public event EventHandler ModelChanged;
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged (string info)
		{
			PropertyChangedEventArgs args
				= new PropertyChangedEventArgs (info);

			if (PropertyChanged != null)
				PropertyChanged (this, args);

			if (ModelChanged != null)
				ModelChanged (this, args);
		}

		protected virtual void InitializeComplexMembers ()
		{
			// nothing to initialize in base class
		}

		protected void OnCollectionChanged (object sender, NotifyCollectionChangedEventArgs args) 
		{
			switch (args.Action) {
				// Newly added children get their ModelChanged forwarded here, removed ones are
				// unhooked, and Replace does both; other actions change no subscriptions.
				case NotifyCollectionChangedAction.Add:
					foreach (LayerDefinitionObject obj in args.NewItems)
						obj.ModelChanged += new EventHandler (OnChildModelChanged);
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (LayerDefinitionObject obj in args.OldItems)
						obj.ModelChanged -= new EventHandler (OnChildModelChanged);
					break;
				case NotifyCollectionChangedAction.Replace:
					foreach (LayerDefinitionObject obj in args.OldItems)
						obj.ModelChanged -= new EventHandler (OnChildModelChanged);
					foreach( LayerDefinitionObject obj in args.NewItems )
							obj.ModelChanged += new EventHandler( OnChildModelChanged );
					break;
				default:
					break;
			}

			// The collection itself is passed on as the sender.
			if (ModelChanged != null)
				ModelChanged (sender, args);
		}

		/// <summary>
		/// We need to listen for changes in child Collections, and simply 
		/// forward those change events back to the client
		/// </summary>
		protected void OnChildModelChanged (object sender, EventArgs args) 
		{
			if (ModelChanged != null)
				ModelChanged (sender, args);
		}
	}
}
