using System.Collections.Generic;
using Autodesk.AutoCAD.Windows.Data;
using Tests.Plugins;
using Xunit;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using UIApplication = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Tests.UiLayer
{
    /// <summary>System variables as the UI binds them: dynamic members and notifying objects, read and written through the host.</summary>
    [Collection(HostState.Name)]
    public class SystemVariablesTests
    {
        [Fact]
        public void DynamicMembersReadAndWriteTheHostsVariables()
        {
            using (new UiState().Set("SNAPMODE", 0).Set("CLAYER", "0"))
            {
                dynamic variables = new SystemVariables();
                var changed = new List<string>();
                ((System.ComponentModel.INotifyPropertyChanged)variables).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

                Assert.Equal((short)0, (short)variables.SNAPMODE);
                Assert.Equal("0", (string)variables.clayer);

                variables.SnapMode = 1;
                Assert.Equal((short)1, CoreApplication.GetSystemVariable("SNAPMODE"));
                Assert.Equal((short)1, (short)variables.SNAPMODE);

                // Only names read before raise notices when the host changes them.
                CoreApplication.SetSystemVariable("CLAYER", "Walls");
                CoreApplication.SetSystemVariable("ORTHOMODE", 1);
                CoreApplication.SetSystemVariable("ORTHOMODE", 0);
                Assert.Equal(new[] { "SNAPMODE", "CLAYER" }, changed);

                // An unknown name reads as null and can't be written.
                Assert.Null(variables.NOSUCHVARIABLE);
                Assert.Throws<Microsoft.CSharp.RuntimeBinder.RuntimeBinderException>(() => variables.NOSUCHVARIABLE = 1);
            }
        }

        [Fact]
        public void BoundVariablesNotifyChangesOfTheirValue()
        {
            using (new UiState().Set("HIDEXREFSCALES", 1))
            {
                SystemVariable variable = UIApplication.UIBindings.SystemVariables["hidexrefscales"];
                Assert.Same(variable, UIApplication.UIBindings.SystemVariables["HIDEXREFSCALES"]);
                Assert.Null(UIApplication.UIBindings.SystemVariables["NOSUCHVARIABLE"]);
                int notices = 0;
                variable.PropertyChanged += (sender, e) => { Assert.Equal("Value", e.PropertyName); notices++; };

                // The UI layer's toggle flips 1 to 0 and back through the bound variable.
                var toggle = new Autodesk.AutoCAD.Windows.ToggleHideXrefscaleCommand();
                toggle.Execute(null);
                Assert.Equal((short)0, CoreApplication.GetSystemVariable("HIDEXREFSCALES"));
                toggle.Execute(null);
                Assert.Equal((short)1, variable.Value);
                Assert.Equal(2, notices);

                // Setting the value it has is no change.
                variable.Value = (short)1;
                Assert.Equal(2, notices);
            }
        }
    }
}
