using System;
using System.Collections.Generic;
using System.Windows.Input;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Data;
using Tests.Plugins;
using Xunit;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Tests.UiLayer
{
    /// <summary>The UI layer's commands that switch system variables or send command strings to the host.</summary>
    [Collection(HostState.Name)]
    public class SystemVariableCommandTests
    {
        [Fact]
        public void ToggleButtonCommandFlipsItsVariableBetweenOffAndTheValueAsked()
        {
            using (new UiState().Set("SNAPMODE", 0).Set("ORTHOMODE", 1))
            {
                ICommand snap = new ToggleButtonCommand { SysvarName = "SNAPMODE", SysvarOffValue = 0 };
                Assert.True(snap.CanExecute((short)1));

                snap.Execute((short)1);
                Assert.Equal((short)1, CoreApplication.GetSystemVariable("SNAPMODE"));
                // From any value but off it goes back to off, whatever is asked.
                snap.Execute((short)1);
                Assert.Equal((short)0, CoreApplication.GetSystemVariable("SNAPMODE"));
                // Asking for the off value from off gives the on value (1).
                snap.Execute((short)0);
                Assert.Equal((short)1, CoreApplication.GetSystemVariable("SNAPMODE"));

                // A variable whose off value is 1: its on value is 0.
                ICommand ortho = new ToggleButtonCommand { SysvarName = "ORTHOMODE", SysvarOffValue = 1 };
                ortho.Execute((short)1);
                Assert.Equal((short)0, CoreApplication.GetSystemVariable("ORTHOMODE"));
                ortho.Execute((short)0);
                Assert.Equal((short)1, CoreApplication.GetSystemVariable("ORTHOMODE"));

                // A name the host doesn't know: nothing happens.
                new ToggleButtonCommand { SysvarName = "NOSUCHVARIABLE" }.Execute((short)1);
            }
        }

        [Fact]
        public void ToggleCleanScreenCommandSendsTheOppositeCommand()
        {
            using (var state = new UiState(withDrawing: true).Set("CLEANSCREENSTATE", 0))
            {
                ICommand command = new ToggleCleanScreenCommand();
                command.Execute(null);
                Assert.Equal(new[] { "_.CLEANSCREENON" }, HostState.TakeQueued());

                state.Set("CLEANSCREENSTATE", 1);
                command.Execute(null);
                Assert.Equal(new[] { "_.CLEANSCREENOFF" }, HostState.TakeQueued());
            }
        }

        [Fact]
        public void IsoDraftToggleCommandSendsIsoDraftForTheIsoplaneOrOrthographic()
        {
            using (var state = new UiState(withDrawing: true).Set("SNAPSTYL", 0).Set("SNAPISOPAIR", 0))
            {
                ICommand command = new IsoDraftToggleCommand();
                // Orthographic now: the isoplane asked for (2, top).
                command.Execute((short)2);
                Assert.Equal(new[] { "_.ISODRAFT", "_Top" }, HostState.TakeQueued());
                // The host's ISODRAFT sets the isoplane.
                command.Execute((short)2);
                HostState.RunQueued();
                Assert.Equal(2, new IsoDraft().State);
                state.Set("SNAPSTYL", 0);
                // Only isoplanes 1 to 3 are taken.
                command.Execute((short)4);
                Assert.Empty(HostState.TakeQueued());

                // In an isoplane (isometric snap, right): back to orthographic, whatever is asked.
                state.Set("SNAPSTYL", 1).Set("SNAPISOPAIR", 2);
                Assert.Equal(3, new IsoDraft().State);
                command.Execute((short)1);
                Assert.Equal(new[] { "_.ISODRAFT", "_Orthographic" }, HostState.TakeQueued());
            }
        }

        [Fact]
        public void ObjectSnapMenuMacroSetsTheSnapModesInTheHost()
        {
            using (new UiState(withDrawing: true).Set("OSMODE", 35))
            {
                // An item of the status bar's object snap menu runs its macro as a menu macro (Util's MacroCommand).
                var midpoint = Utils.GetStatusBarOsnapMenu(false, false).Find(item => item.Text == "Midpoint");
                Assert.True(midpoint.IsChecked);
                RibbonUtil.SendStringToExecute(midpoint.Macro, null, Autodesk.Internal.Windows.RibbonItemHost.StatusBar, true);
                HostState.RunQueued();
                Assert.Equal((short)33, CoreApplication.GetSystemVariable("OSMODE"));

                // A value that is no number is refused; the modes stay.
                RibbonUtil.SendStringToExecute("'_OSMODE x ", null, Autodesk.Internal.Windows.RibbonItemHost.StatusBar, true);
                HostState.RunQueued();
                Assert.Equal((short)33, CoreApplication.GetSystemVariable("OSMODE"));
            }
        }

        [Fact]
        public void InsertBlockWorkerSendsInsertWithTheOptionsTheLastInsertLacked()
        {
            using (new UiState(withDrawing: true))
            {
                var worker = new InsertBlockWorker();
                try
                {
                    Utils.SetLastInsertBlockData(false, false);
                    worker.Value = new NamedValue("Door", null);
                    // The ^C ^C that cancel a running command end no word of their own.
                    Assert.Equal(new[] { "_-INSERT", "Door", "_Scale", "1", "_Rotate", "0" }, HostState.TakeQueued());
                    Assert.Equal("Drawing", CadHost.HostUI.FocusedView);

                    Utils.SetLastInsertBlockData(true, false);
                    worker.Value = new NamedValue("Window", null);
                    Assert.Equal(new[] { "_-INSERT", "Window", "_Rotate", "0" }, HostState.TakeQueued());

                    Utils.SetLastInsertBlockData(true, true);
                    worker.Value = new NamedValue("Desk", null);
                    Assert.Equal(new[] { "_-INSERT", "Desk" }, HostState.TakeQueued());

                    // No name, or no named value: nothing is sent; the value reads back as null.
                    worker.Value = new NamedValue("", null);
                    worker.Value = "Desk";
                    Assert.Empty(HostState.TakeQueued());
                    Assert.Null(worker.Value);
                }
                finally
                {
                    Utils.SetLastInsertBlockData(false, false);
                }
            }
        }
    }
}
