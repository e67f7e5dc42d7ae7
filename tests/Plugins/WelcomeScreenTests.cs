using System;
using System.IO;
using System.Linq;
using System.Xml;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.WelcomeScreen;
using Xunit;
using Win32Registry = Microsoft.Win32.Registry;

namespace Tests.Plugins
{
    /// <summary>
    /// The welcome screen (part 021) without its windows: the data file it shows, and the "show at
    /// startup" choice that its closing stores.
    /// </summary>
    [Collection(HostState.Name)]
    public class WelcomeScreenTests
    {
        static XmlDocument Item(string xml)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            return doc;
        }

        [Fact]
        public void DataFileGivesTheItemsAndLinksTheWindowShows()
        {
            var data = new XMLFragmentProvider("Autodesk.AutoCAD.WelcomeScreen.Data.WelcomeScreenData.xml");

            Assert.Equal(new[] { "Create a drawing", "Open a drawing" }, data.XmlItems.Select(ItemReader.GetTitle));
            XmlDocument first = data.XmlItems[0];
            Assert.Equal("Start a new drawing and draw lines, circles and text in model space.", ItemReader.GetDescription(first));
            Assert.Equal(480, ItemReader.GetHeight(first));
            Assert.Equal(640, ItemReader.GetWidth(first));
            Assert.Null(ItemReader.GetIcon(first));
            Assert.Null(ItemReader.GetDescImage(first));

            WindowProperties window = data.WindowProperties;
            Assert.Null(window.TitleText);
            Assert.Null(window.HeroImage);
            Assert.Equal(new[] { "Help" }, window.LinkText);
            Assert.Equal(new[] { "https://example.com/help" }, window.LinkUrl);
            Assert.Equal(new[] { "Opens the help in the web browser" }, window.LinkToolTip);
            Assert.Equal("https://example.com/help", ItemReader.GetLinkTarget(window.LinkUrl[0]));
        }

        [Fact]
        public void AnItemWithoutItsVideoShowsTheErrorPage()
        {
            var data = new XMLFragmentProvider(null);
            string errorPage = FilePathsHelper.GetFullPath("error.htm");
            Assert.True(File.Exists(errorPage), errorPage);
            Assert.All(data.XmlItems, item => Assert.Equal(errorPage, ItemReader.GetVidName(item)));

            Assert.Equal(errorPage, ItemReader.GetVidName(Item("<item title=\"t\" video=\"missing.htm\">d</item>")));
            string video = Path.Combine(Path.GetTempPath(), "video-" + Guid.NewGuid().ToString("N") + ".htm");
            File.WriteAllText(video, "<p>video</p>");
            try
            {
                Assert.Equal(video, ItemReader.GetVidName(Item("<item title=\"t\" video=\"" + video + "\">d</item>")));
            }
            finally
            {
                File.Delete(video);
            }
        }

        [Fact]
        public void ShowAtStartupIsStoredUnderTheProductKeyAndReadBack()
        {
            string key = @"Software\CadHostTests-" + Guid.NewGuid().ToString("N");
            HostApplicationServices previous = HostApplicationServices.Current;
            HostApplicationServices.Current = new TestHostServices(key);
            try
            {
                // No product key: nothing is stored, nothing is read.
                StartupOption.Save(false);
                Assert.Null(StartupOption.Load());

                Win32Registry.CurrentUser.CreateSubKey(key).Close();
                Assert.True(StartupOption.Load());

                StartupOption.Save(false);
                using (var stored = Win32Registry.CurrentUser.OpenSubKey(key))
                    Assert.Equal(3, stored.GetValue("LaunchNFW"));
                Assert.False(StartupOption.Load());

                StartupOption.Save(true);
                using (var stored = Win32Registry.CurrentUser.OpenSubKey(key))
                    Assert.Equal(1, stored.GetValue("LaunchNFW"));
                Assert.True(StartupOption.Load());
            }
            finally
            {
                HostApplicationServices.Current = previous;
                Win32Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
