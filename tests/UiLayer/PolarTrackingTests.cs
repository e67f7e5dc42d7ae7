using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Tests.Plugins;
using Xunit;

namespace Tests.UiLayer
{
    /// <summary>
    /// The polar tracking menu's entries. PolarTrackingItemsProvider.GetItems itself can't run
    /// without WPF (the menu's separator is a WPF control): the test builds an entry as it does.
    /// </summary>
    [Collection(HostState.Name)]
    public class PolarTrackingTests
    {
        [Fact]
        public void AnIncrementShowsItsAngleAndItsMultiples()
        {
            using (new UiState().Set("AUNITS", 0).Set("AUPREC", 1).Set("ANGBASE", 0.0).Set("ANGDIR", 0))
            {
                var item = new PolarTrackingItem(Converter.StringToAngle("22.5", AngularUnitFormat.DecimalDegrees));
                Assert.Equal(Math.PI / 8, item.Value, 12);
                item.UpdateText(false, 1);
                Assert.Equal("22.5", item.Header);
                Assert.Equal(", 45.0, 67.5, 90.0...", item.Sample);

                // Radians: 15 decimals, no multiples.
                item.UpdateText(true, 1);
                Assert.Equal("0.392699081698724r", item.Header);
                Assert.Equal("", item.Sample);

                // A precision beyond 3 shows no multiples.
                item.UpdateText(false, 4);
                Assert.Equal("", item.Sample);
            }
        }
    }
}
