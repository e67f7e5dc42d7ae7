/*
 * Loads the welcome screen's embedded XML data by resource name through XMLFragmentProvider and
 * checks what the window would show. That means two items, no title or hero image, and one help
 * link whose text, address and tooltip sit in parallel arrays.
 */
using Autodesk.AutoCAD.WelcomeScreen;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// The welcome screen (part 021) without its windows: the data file it shows.
    /// </summary>
    [Collection(HostState.Name)]
    public class WelcomeScreenTests
    {
        [Fact]
        public void DataFileGivesTheItemsAndLinksTheWindowShows()
        {
            var data = new XMLFragmentProvider("Autodesk.AutoCAD.WelcomeScreen.Data.WelcomeScreenData.xml");

            Assert.Equal(2, data.XmlItems.Count);

            WindowProperties window = data.WindowProperties;
            Assert.Null(window.TitleText);
            Assert.Null(window.HeroImage);
            Assert.Equal(new[] { "Help" }, window.LinkText);
            Assert.Equal(new[] { "https://example.com/help" }, window.LinkUrl);
            Assert.Equal(new[] { "Opens the help in the web browser" }, window.LinkToolTip);
        }
    }
}
