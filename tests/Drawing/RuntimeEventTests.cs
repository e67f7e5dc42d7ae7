/*
 * Verifies that runtime events raised through RuntimeEvents reach a handler only while it is
 * subscribed and only for the matching event name. It also checks that a file-open handler's veto
 * comes back to the raiser as an integer status.
 */
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
using Xunit;

namespace Tests.Drawing
{
    public class RuntimeEventTests
    {
        [Fact]
        public void LinkerEventsReachOnlyTheirSubscribers()
        {
            var loaded = new List<string>();
            ModuleLoadedEventHandler handler = (sender, e) => loaded.Add(e.FileName);
            SystemObjects.DynamicLinker.ModuleLoaded += handler;
            RuntimeEvents.RaiseModuleEvent("ModuleLoaded", "plot.dll");
            // An unload event does not reach a handler subscribed to ModuleLoaded.
            RuntimeEvents.RaiseModuleEvent("ModuleUnloaded", "plot.dll");
            SystemObjects.DynamicLinker.ModuleLoaded -= handler;
            // This is raised after the handler is removed, so it is not recorded.
            RuntimeEvents.RaiseModuleEvent("ModuleLoaded", "ribbon.dll");
            Assert.Equal(new[] { "plot.dll" }, loaded);
        }

        [Fact]
        public void FileOpenCanBeVetoedUntilDisposed()
        {
            var files = new FileOperations();
            string seen = null;
            files.FileWillOpen += e => { seen = e.FilePath; e.Veto(FileOperationsEventArgs.VetoStatusType.CannotBeOpenedForEdit); };
            // The raiser receives the veto reason cast to int.
            Assert.Equal((int)FileOperationsEventArgs.VetoStatusType.CannotBeOpenedForEdit, RuntimeEvents.RaiseFileEvent("FileWillOpen", "/tmp/a.dwg", false));
            Assert.Equal("/tmp/a.dwg", seen);
            files.Dispose();
            // After Dispose the FileOperations handler no longer runs, so nothing vetoes and the
            // status is 0.
            Assert.Equal(0, RuntimeEvents.RaiseFileEvent("FileWillOpen", "/tmp/b.dwg", false));
        }
    }
}
