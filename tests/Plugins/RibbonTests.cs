/*
 * Checks the ribbon plug-in's parts that run without WPF: each button handler queues its command
 * word in the active document, choosing in pan3ribcombo prints the chosen text, and each listed
 * Resource_main bitmap is 32 by 32. Handlers are checked through the host's command queue.
 * HostState.OpenDrawing supplies the active document, and HostState.TakeQueued both reads and
 * empties the queue, so a call before and after a step isolates what that step queued.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Input;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Windows;
using LatsCAD_Ribbon;
using LatsCAD_Ribbon_VC2010;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// The ribbon tab plug-in (part 024) without WPF: its button handlers and combo, and the
    /// bitmaps of its buttons. Building the tab needs WPF (the button images): not tested here.
    /// </summary>
    [Collection(HostState.Name)]
    public class RibbonTests
    {
        /// <summary>
        /// One case per handler class, paired with the command word it must queue.
        /// </summary>
        [Theory]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_MainWindow), "_LATS_PANEMENU")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_SymbolWindow), "_LATS_PANESYM")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_ProjectClose), "_LATS_PJTCLOSE")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_ProjectSaveAs), "_LATS_PJTSAVEAS")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_BuildingBorder), "_LATS_BORDER")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_RiserEquipment), "_LATS_RISEREQ")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_RiserController), "_LATS_RISERCTRL")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_ExtractGERP), "_LATS_GERP")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_ExtractTMS), "_LATS_TMS")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_LatsPlot), "_LATS_PLOT")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_LatsManual), "_LATS_MANUAL")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_DorlatraHomepage), "_LATS_WHISENHP")]
        [InlineData(typeof(Ribbon.RibbonCommandHandler_PrivacyPolicy), "_LATS_PRIVACY")]
        public void ButtonHandlerQueuesItsCommandInTheActiveDocument(Type handlerType, string command)
        {
            // A document is opened because the handlers queue into the active one. It is discarded
            // in finally even when an assertion fails.
            Document document = HostState.OpenDrawing();
            try
            {
                // Emptying the queue first drops anything queued before, so the next check sees
                // only this click.
                HostState.TakeQueued();
                var handler = (ICommand)Activator.CreateInstance(handlerType);
                var button = new RibbonButton { Text = "Button", CommandHandler = handler };
                Assert.True(handler.CanExecute(button));

                // What the ribbon does on a click: the button's handler runs with the button.
                button.CommandHandler.Execute(button);
                Assert.Equal(new[] { command }, HostState.TakeQueued());

                // Anything but a ribbon button runs nothing.
                handler.Execute(null);
                // Both calls run before the single TakeQueued, so one empty result covers them
                // both.
                handler.Execute("button");
                Assert.Empty(HostState.TakeQueued());
            }
            finally
            {
                document.CloseAndDiscard();
            }
        }

        [Fact]
        public void ChoosingInTheComboShowsTheChosenText()
        {
            var ribbon = new Ribbon();
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Output is captured because setting Current writes the chosen text to the console.
            // Output is restored in finally so that a failure cannot leave later tests writing
            // into this StringWriter.
            Console.SetOut(output);
            try
            {
                ribbon.pan3ribcombo.Current = new RibbonButton { Text = "Riser" };
            }
            finally
            {
                Console.SetOut(console);
            }
            // Exactly one line is written: the chosen button's Text and a newline.
            Assert.Equal("Riser" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void ButtonBitmapsAreInTheResources()
        {
            Bitmap[] bitmaps =
            {
                Resource_main.MainMenu, Resource_main.SymbolMenu, Resource_main.ProjectClose, Resource_main.ProjectSaveAs,
                Resource_main.BuildingBorder, Resource_main.BuildingBorder1, Resource_main.RiserEquipment, Resource_main.RiserController,
                Resource_main.ExtractGERP, Resource_main.ExtractTMS, Resource_main.LatsPlot, Resource_main.LatsMenual,
                Resource_main.LatsHomepage, Resource_main.PrivacyPolicy,
            };
            // Assert.All reports every bitmap whose size is not 32 by 32 pixels.
            Assert.All(bitmaps, bitmap => Assert.Equal(new Size(32, 32), bitmap.Size));
        }
    }
}
