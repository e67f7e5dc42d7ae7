using System.Reflection;
using Autodesk.AutoCAD.StatusBar;
using Tests.Plugins;
using Xunit;

namespace Tests.UiLayer
{
    /// <summary>The status bar's tooltips: the DIESEL text of an item read into header, state and content.</summary>
    [Collection(HostState.Name)]
    public class StatusBarTests
    {
        /// <summary>StatusBarHelper's parse, which runs as an item's tooltip opens.</summary>
        private static object ToolTip(string text, bool? isChecked)
        {
            MethodInfo parse = typeof(StatusBarHelper).GetMethod("GetStatusBarToolTipFromSting", BindingFlags.NonPublic | BindingFlags.Static);
            return parse.Invoke(null, new object[] { text, isChecked, null });
        }

        [Fact]
        public void TheDieselTooltipTextOfAnItemIsReadIntoItsStateAndContent()
        {
            using (new UiState().Set("SNAPMODE", 0))
            {
                // Off: a "~" before the state shows it unhighlighted.
                var toolTip = (StatusBarToolTip)ToolTip("Snap Mode - $(if,$(getvar,SNAPMODE),On,~Off)\nSnaps the cursor", null);
                Assert.Equal("Snap Mode", toolTip.Header);
                Assert.Equal("Off", toolTip.State);
                Assert.Equal("Snaps the cursor", toolTip.Content);
                Assert.False(toolTip.HighlightState);

                // $(checked) is the pane's check: 1 here.
                toolTip = (StatusBarToolTip)ToolTip("Ortho - $(if,$(checked),On,~Off)", true);
                Assert.Equal("Ortho", toolTip.Header);
                Assert.Equal("On", toolTip.State);
                Assert.Equal("", toolTip.Content);
                Assert.True(toolTip.HighlightState);

                // No " - ": the first line is the header, with no state.
                toolTip = (StatusBarToolTip)ToolTip("Customization\nChooses what the status bar shows", null);
                Assert.Equal("Customization", toolTip.Header);
                Assert.Equal("", toolTip.State);
                Assert.Equal("Chooses what the status bar shows", toolTip.Content);

                // Text that evaluates to nothing gives no tooltip.
                Assert.Equal("", ToolTip("$(if,$(getvar,SNAPMODE),Snap)", null));
            }
        }
    }
}
