/*
 * Builds the welcome screen's content pane from a data XML file kept in a Support\WelcomeScreen
 * folder beside the executing assembly. XMLFragmentProvider reads that file once, in its
 * constructor, into a WindowProperties object and a list of one-element XmlDocuments, one per
 * item. ucContent then turns each item into a LinkItem in the left pane and pushes the title,
 * images and up to four footer links to the parent window. The Get helpers catch every error and
 * fall back to null or a default, and FilePathsHelper resolves each relative name against the data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for ucContent.xaml
    /// </summary>
    /**
     * We've heavily leverage the Controls within WPF. In this case, we'll 
     * simply reuse a LinkItem and add a set
     * of LinkItems to a StackPanel.
     **/
    public partial class ucContent : UserControl
    {
        private XMLFragmentProvider data;
        private MainWindow _parent = null;   //Link to the main window

        public ucContent(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
            
            data = new XMLFragmentProvider("Autodesk.AutoCAD.WelcomeScreen.Data.WelcomeScreenData.xml");

            if (data != null)
            {
                // If the file is missing or fails to parse, the provider holds empty lists and
                // null properties, so no items are added and every branch in SetWindowProperties
                // is skipped.
                PopulateListItems();
                SetWindowProperties();
            }

        }

        /// <summary>
        /// Every property here is optional and null means its attribute was absent; image files
        /// must also exist once resolved, otherwise the parent window keeps what it had.
        /// </summary>
        void SetWindowProperties()
        {
            if (data.WindowProperties.TitleText != null)
            {
                _parent.MainWindowTitle = data.WindowProperties.TitleText;
                _parent.BannerSubTitle = data.WindowProperties.TitleText;
            }

            if (data.WindowProperties.HeroImage != null)
            {
                // GetFullPath returns null for a path it cannot resolve, and File.Exists gives
                // false for null, so a bad name is skipped like a missing file.
                if (File.Exists(FilePathsHelper.GetFullPath(data.WindowProperties.HeroImage)))
                {
                    BitmapImage bi = new BitmapImage();
                    bi.BeginInit();
                    bi.UriSource = new Uri(FilePathsHelper.GetFullPath(data.WindowProperties.HeroImage), UriKind.Absolute);
                    bi.EndInit();
                    HeroImage.Source = bi;
                }
            }

            if (data.WindowProperties.ProductNameImage != null)
            {
                if (File.Exists(FilePathsHelper.GetFullPath(data.WindowProperties.ProductNameImage)))
                {
                    _parent.BannerProductImagePath = FilePathsHelper.GetFullPath(data.WindowProperties.ProductNameImage);
                }
            }

            // Both lists must be non-empty for any footer link to be set.
            if (data.WindowProperties.LinkText.Count != 0 && data.WindowProperties.LinkUrl.Count != 0)
            {
                SetLinkData();
            }
        }

        void SetLinkData()
        {
            // Only four labels exist, so with six windowLinks entries only the first four are
            // shown.
            Label[] links = new Label[4] {Link1, Link2, Link3, Link4};

            // The loop is bounded by the tool tip count because tool tips are added last in
            // LoadWindowProperties, so that list is never longer than the text or URL lists and
            // indexing them stays in range.
            for (int i = 0; i < data.WindowProperties.LinkToolTip.Count && i < links.Length; i++)
            {
                links[i].Content = data.WindowProperties.LinkText[i];

                string uri = data.WindowProperties.LinkUrl[i];
                // Relative strings also pass the uri check, so a relative name that exists as a
                // file in the data folder is sent to the path branch below to be resolved.
                if (Uri.IsWellFormedUriString(uri, UriKind.RelativeOrAbsolute) && (Path.IsPathRooted(uri) || !File.Exists(FilePathsHelper.GetFullPath(uri))))
                {
                    // A rooted string, or a relative one that is not an existing file in the data
                    // folder, is used as the launch target unchanged.
                    links[i].Tag = data.WindowProperties.LinkUrl[i]; //valid uri
                }
                else    //Might be a path
                {
                    // A rooted string that failed the URI check gets no Tag; LinkClick then throws
                    // on Tag.ToString inside its try, so clicking that label does nothing.
                    if (!Path.IsPathRooted(uri))
                    {
                        try
                        {
                            string test = FilePathsHelper.GetFullPath(uri);
                            if (test != null)
                            {
                                if (File.Exists(test))
                                {
                                    // For example, a link "help.htm" that exists in the data
                                    // folder is stored as its full path.
                                    links[i].Tag = test; //This must be a file to execute, i.e. htm, pdf, whatever..
                                }
                            }
                        }
                        catch
                        {}
                    }

                }
                links[i].ToolTip = data.WindowProperties.LinkToolTip[i];
            }

        }

        /// <summary>
        /// Adds one LinkItem per item, in file order; each field comes from a helper that returns a
        /// fallback instead of throwing.
        /// </summary>
        void PopulateListItems()
        {

            foreach (XmlDocument xdoc in data.XmlItems)
            {
                LinkItem newLinkItem = new LinkItem(this);
                newLinkItem.MyLinkText = GetTitle(xdoc);
                newLinkItem.LinkIcon = GetIcon(xdoc);
                newLinkItem.DescriptionImage = GetDescImage(xdoc);
                newLinkItem.DescriptionText = GetDescription(xdoc);
                newLinkItem.VidName = GetVidName(xdoc);
                newLinkItem.PlayerHeight = GetHeight(xdoc);
                newLinkItem.PlayerWidth = GetWidth(xdoc);
                LeftPane.Children.Add(newLinkItem);
            }
        }

        string GetTitle(XmlDocument doc)
        {

            // FirstChild is the item element itself, because each document was loaded from that
            // element's OuterXml alone; a missing attribute throws inside the try and gives null.
            try { return doc.FirstChild.Attributes["title"].Value; }
            catch { return null; }
        }
        string GetIcon(XmlDocument doc)
        {
            // The icon path is resolved but, unlike the video, not checked for existence.
            try { return FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["icon"].Value); }
            catch { return null; }
        }
        string GetDescImage(XmlDocument doc)
        {
            try { return FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["descImage"].Value); }
            catch { return null; }
        }

        /// <summary>
        /// A missing video attribute and a video file that does not exist both yield error.htm in
        /// the data folder.
        /// </summary>
        public static string GetVidName(XmlDocument doc)
        {

            string defaultPath = FilePathsHelper.GetFullPath("error.htm");

            try
            {
                string vidPath = FilePathsHelper.GetFullPath(doc.FirstChild.Attributes["video"].Value);
                if (File.Exists(vidPath))
                {
                    return vidPath;
                }
                else
                {
                    return defaultPath;
                }
            }
            catch { return defaultPath; }
        }

        int GetHeight(XmlDocument doc)
        {

            // An absent or non-integer value, such as "abc" or "", falls back to 10.
            try { return int.Parse(doc.FirstChild.Attributes["height"].Value); }
            catch { return 10; }
        }

        int GetWidth(XmlDocument doc)
        {

            try { return int.Parse(doc.FirstChild.Attributes["width"].Value); }
            catch { return 10; }
        }

        string GetDescription(XmlDocument doc)
        {

            // InnerText joins all text below the item; Trim removes the whitespace kept by
            // PreserveWhitespace.
            try { return doc.FirstChild.InnerText.Trim(); }
            catch { return null; }
        }

        /// <summary>
        /// A sender that is not a Hyperlink makes the cast null and the call throw, which is
        /// caught; Handled is set in finally so the event stops routing even when the launch fails.
        /// </summary>
        private void HandleRequestNavigate(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessStartInfo browserProcess = new ProcessStartInfo((sender as Hyperlink).NavigateUri.ToString());
                Process.Start(browserProcess);
            }
            catch { }
            finally { e.Handled = true;}
        }

        /// <summary>
        /// The Tag was filled in SetLinkData with either a URI string or a full file path, and both
        /// are handed to the shell to open.
        /// </summary>
        private void LinkClick(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                ProcessStartInfo browserProcess = new ProcessStartInfo((sender as Label).Tag.ToString());
                Process.Start(browserProcess);
            }
            catch { }
            finally { e.Handled = true; }
        }
    }


    /// <summary>
    /// Loads the welcome screen data file and creates one xmlDoc object
    /// for each item it contains, along with the window properties.
    /// </summary>
    class XMLFragmentProvider
    {
        /// <summary>
        /// One single-element document per item element, in document order.
        /// </summary>
        List<XmlDocument> m_xmlItems = new List<XmlDocument>();
        WindowProperties m_windowProperties = new WindowProperties();

        //constructor - retrieve the xml data file
        public XMLFragmentProvider(string xmlResource)
        {
            // The data file is always WelcomeScreenData.xml in the data folder.
            string tempPath = FilePathsHelper.GetFullPath("WelcomeScreenData.xml");
            if (tempPath == null)
            {
                return;
            }

            XmlDocument _xmldoc = new XmlDocument();


            _xmldoc.PreserveWhitespace = true;
            // With no resolver, external DTDs and entities are not fetched while loading.
            _xmldoc.XmlResolver = null;
            try
            {
                // A load or parse failure is caught below and leaves both collections empty.
                _xmldoc.Load(tempPath);
                // LoadWindowProperties catches its own errors, so a faulty windowProperties
                // element does not stop the items from loading.
                LoadWindowProperties(_xmldoc);
                LoadXML(_xmldoc);


            }
            catch
            {

            }
        }

        void LoadWindowProperties(XmlDocument xmldoc)
        {
            if (xmldoc == null) { return; }
            // Only the three strings are cleared; the link lists keep any entries already added.
            m_windowProperties.reset();

            try
            {
                XmlNodeList winNodes = xmldoc.GetElementsByTagName("windowProperties");
                
                // With no windowProperties element, winNodes[0] is null and the access throws,
                // which the catch below absorbs, leaving every property null.
                if (winNodes[0].Attributes["prodNameImage"] != null)
                {
                    m_windowProperties.ProductNameImage = winNodes[0].Attributes["prodNameImage"].Value;
                }
                if (winNodes[0].Attributes["heroImage"] != null)    //Avoid exception since this is optional
                {
                    m_windowProperties.HeroImage = winNodes[0].Attributes["heroImage"].Value;
                }

                if (winNodes[0].Attributes["titleText"] != null)    //Avoid exception since this is optional
                {
                    m_windowProperties.TitleText = winNodes[0].Attributes["titleText"].Value;
                }

                foreach (XmlNode childNode in winNodes[0].ChildNodes)
                {
                    if (childNode.Name == "windowLinks")
                    {
                        // All three attributes are required per windowLinks node; a missing one
                        // throws and stops reading the remaining links, possibly after the text or
                        // URL was already added.
                        WindowProperties.LinkText.Add(childNode.Attributes["linkText"].Value);
                        WindowProperties.LinkUrl.Add(childNode.Attributes["linkUrl"].Value);
                        WindowProperties.LinkToolTip.Add(childNode.Attributes["linkToolTip"].Value);
                    }
                }

            }
            catch { }




        }

        void LoadXML(XmlDocument xmldoc)
        {
            if (xmldoc == null) { return; }
            m_xmlItems.Clear();

            try
            {
                // Matches item elements at any depth, in document order.
                foreach (XmlNode node in xmldoc.GetElementsByTagName("item"))
                {
                    XmlDocument newNodeDoc = new XmlDocument();
                    newNodeDoc.PreserveWhitespace = true;
                    newNodeDoc.XmlResolver = null;
                    // Copying each item into its own document lets the getters read it through
                    // FirstChild; a failure here stops adding the remaining items.
                    newNodeDoc.LoadXml(node.OuterXml);
                    m_xmlItems.Add(newNodeDoc);
                }
            }
            catch { }

        }

        public List<XmlDocument> XmlItems
        {
            get { return m_xmlItems; }
        }

        public WindowProperties WindowProperties
        {
            get { return m_windowProperties; }
        }
    }
    
    /// <summary>
    /// Resolves names against the welcome screen data folder, computed once from the assembly
    /// location.
    /// </summary>
    static class FilePathsHelper
    {
        private const string WelcomeScreenDataPath = "Support\\WelcomeScreen\\";
        private static string m_welcomeScreenDataFullPath;
        private static string m_modulePath;

        static FilePathsHelper()
        {
            m_modulePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // An assembly in folder D gives the data folder D\Support\WelcomeScreen\.
            m_welcomeScreenDataFullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(m_modulePath),
                WelcomeScreenDataPath));
        }

        public static string GetFullPath(string fileName)
        {
            try
            {
                // Rooted names come back unchanged; a relative name such as img\hero.png becomes
                // the data folder plus img\hero.png, and a null name throws in Combine and yields
                // null.
                if (!Path.IsPathRooted(fileName))
                {
                    fileName = Path.GetFullPath(Path.Combine(m_welcomeScreenDataFullPath, fileName));
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Holds the optional window settings and the parallel lists of footer link text, target and
    /// tool tip, filled by XMLFragmentProvider.
    /// </summary>
    class WindowProperties
    {
        private List<string> linkText = new List<string>();
        private List<string> linkUrl = new List<string>();
        private List<string> linkToolTip = new List<string>();
        private string productNameImage;
        private string titleText;
        private string heroImage;

        public string HeroImage { get { return heroImage; } set { heroImage = value; } }
        public string TitleText { get { return titleText; } set { titleText = value; } }
        public string ProductNameImage { get { return productNameImage; } set { productNameImage = value; } }
        public List<string> LinkToolTip { get { return linkToolTip; } set { linkToolTip = value; } }
        public List<string> LinkUrl { get { return linkUrl; } set { linkUrl = value; } }
        public List<string> LinkText { get { return linkText; } set { linkText = value; } }

        /// <summary>
        /// Clears the strings before a load; the link lists are not emptied here.
        /// </summary>
        public void reset()
        {
            productNameImage = null;
            titleText = null;
            heroImage = null;
        }
    }

}
