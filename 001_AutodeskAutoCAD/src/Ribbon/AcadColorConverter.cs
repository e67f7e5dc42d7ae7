/*
 * Converts AutoCAD colors to WPF colors and back for data binding. Convert turns each kind of
 * AutoCAD color into an RGB value: true colors and index colors map directly, a by-layer color is
 * looked up on the current layer, and none, by-block or anything unmatched becomes white.
 * ConvertBack builds a true-color AutoCAD color from the WPF color's red, green and blue, so alpha
 * is lost on the way back.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Autodesk.AutoCAD.Ribbon
{
    using Color = System.Windows.Media.Color;
    using AcadColor = Autodesk.AutoCAD.Colors.Color;
    using Autodesk.AutoCAD.DatabaseServices;

    /// <summary>
    /// Declares the source and target types of the conversion for WPF tooling; the methods below do
    /// not check it.
    /// </summary>
    [ValueConversion(typeof(Autodesk.AutoCAD.Colors.Color), typeof(Color))]
    class AcadColorConverter : IValueConverter
    {
        /// <summary>
        /// Convert AcadColor to WPF Color
        /// </summary>
        /// <param name="value">value from firering binding source</param>
        /// <param name="typeTarget">value which type to convert</param>
        /// <param name="param">user define param</param>
        /// <param name="culture">specific culture</param>
        /// <returns>value of WPF Color </returns>
        public Object Convert(object value, Type typeTarget, object param, System.Globalization.CultureInfo culture)
        {
            // The binding source must supply an AutoCAD color, because any other type fails this
            // cast.
            Autodesk.AutoCAD.Colors.Color acadColor = (Autodesk.AutoCAD.Colors.Color)value;

            Color wpfColor = GetWPFColorFromAcadColor(acadColor);
            return wpfColor;
        }
        
        private Color GetWPFColorFromAcadColor(AcadColor acadColor)
        {
            // White is the fallback, and it is what comes back for any color kind that none of the
            // branches below tests.
            Color wpfColor = System.Windows.Media.Colors.White;
            if (acadColor.IsByColor)
            {
                wpfColor = Color.FromRgb(acadColor.Red, acadColor.Green, acadColor.Blue);
            }
            else if (acadColor.IsNone)
            {
                wpfColor = Color.FromRgb(255, 255, 255);
            }
            else if (acadColor.IsByBlock)
            {
                // We return white.
                wpfColor = Color.FromRgb(255, 255, 255);
            }
            else if (acadColor.IsByLayer)
            {
                // A by-layer color is resolved against the working database's current layer
                // (Clayer), not against the layer of any particular entity; with no working
                // database the result is white.
                Database db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
                if (db != null)
                {
                    // Placeholder only; the layer record's color always overwrites it before use.
                    AcadColor layerColor = AcadColor.FromRgb(255, 255, 255);
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        // The layer record is opened for read only, and the commit that follows
                        // ends the transaction without changing anything.
                        using (LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(db.Clayer, OpenMode.ForRead))
                        {
                            layerColor = ltr.Color;
                        }
                        tr.Commit();
                    }
                    // The layer's color runs through the same branches, so a true-color or index
                    // layer color comes out as its RGB value.
                    wpfColor = GetWPFColorFromAcadColor(layerColor);
                }
                else
                {
                    wpfColor = Color.FromRgb(255, 255, 255);
                }
            }
            else if (acadColor.IsByAci) // combobox requires to have color value instead if ADB_ColorType in case combobox items are bounded to color collection
            {
                // An index color is turned into its RGB equivalent through ColorValue because, as
                // the inline note says, the combo box needs an actual color value; the alpha of
                // the drawing color is dropped.
                System.Drawing.Color drawingColor = acadColor.ColorValue;
                wpfColor = Color.FromRgb(drawingColor.R, drawingColor.G, drawingColor.B);
            }

            return wpfColor;
        }

        public object ConvertBack(object value, Type typeTarget, object param, System.Globalization.CultureInfo culture)
        {
            // The value must be a WPF Color. For example, a WPF color with alpha 128 and RGB 255,
            // 0, 0 comes back as the true color 255, 0, 0.
            Color wpfColor = (Color)value;
            AcadColor acadColor = AcadColor.FromRgb(wpfColor.R, wpfColor.G, wpfColor.B);

            return acadColor;
        }
    }
}
