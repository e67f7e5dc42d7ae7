using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
    /// <summary>
    /// Shows the colours in use of the Ramp in its DataContext as a row of bands; NumColors sets
    /// how many are in use (the ramp's Num).
    /// </summary>
    public class ColorRamp : ContentControl
    {
        public static readonly DependencyProperty NumColorsProperty = DependencyProperty.Register("NumColors", typeof(int), typeof(ColorRamp),
            new PropertyMetadata(0, (d, e) => ((ColorRamp)d).Rebuild((int)e.NewValue)));

        public ColorRamp()
        {
            DataContextChanged += (_, __) => Rebuild(Ramp == null ? 0 : Ramp.getProp<int>("Num"));
        }

        Ramp Ramp => DataContext as Ramp;

        public int NumColors
        {
            get { return (int)GetValue(NumColorsProperty); }
            set { SetValue(NumColorsProperty, value); }
        }

        /// <summary>The colours shown, one a band.</summary>
        public List<Color> RangeList { get; } = new List<Color>();

        /// <summary>
        /// Shows the first n colours of the ramp (at most as many as it has) and makes them its
        /// colours in use.
        /// </summary>
        void Rebuild(int n)
        {
            RangeList.Clear();
            var bands = new UniformGrid { Rows = 1 };
            Content = bands;
            if (Ramp == null)
                return;
            Color[] colors = Ramp.getProp<Color[]>("Colors");
            n = Math.Min(n, colors.Length);
            RangeList.AddRange(colors.Take(n));
            if (Ramp.getProp<int>("Num") != n)
                Ramp.setProp("Num", n);
            foreach (Color c in RangeList)
                bands.Children.Add(new Rectangle { Fill = new SolidColorBrush(c), MinWidth = 8 });
            if (NumColors != n)
                NumColors = n;
        }

        /// <summary>Asks for a new colour of the band at index; the row is not used.</summary>
        public void SelectColor(int index, int row)
        {
            if (Ramp == null || index >= RangeList.Count)
                return;
            Color? color = ColorSelector.SelectColor(RangeList[index]);
            if (!color.HasValue)
                return;
            Color[] colors = (Color[])Ramp.getProp<Color[]>("Colors").Clone();
            colors[index] = color.Value;
            int n = RangeList.Count;
            Ramp.setProp("Colors", colors);
            Rebuild(n);
        }

        public void ChangeColorLast() => SelectColor(RangeList.Count - 1, 0);
    }

    public static class ColorSelector
    {
        /// <summary>The colour the user picks, starting from color; null when the user cancels.</summary>
        public static Color? SelectColor(Color color)
        {
            using (var dlg = new System.Windows.Forms.ColorDialog { Color = System.Drawing.Color.FromArgb(color.R, color.G, color.B), FullOpen = true })
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return null;
                return Color.FromRgb(dlg.Color.R, dlg.Color.G, dlg.Color.B);
            }
        }
    }

    public static class WindowStyles
    {
        const int GWL_STYLE = -16, WS_MAXIMIZEBOX = 0x10000, WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>Takes the minimize and maximize buttons off the window's title bar.</summary>
        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }
    }
}
