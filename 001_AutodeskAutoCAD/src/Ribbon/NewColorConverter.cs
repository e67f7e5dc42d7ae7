/*
 * Supports the ribbon color lists with a converter and two hatch-related items. The converter
 * makes sure a bound color appears in the shared application color collection. Its static
 * properties look up the collection entries whose index is ByColor, ByLayer or ByBlock and cache
 * each match. HatchLayerUseCurrentItem reports the color of the current layer, and
 * HatchColorByLayerItem reports the color of the layer from HatchUtil.GetHPLayer. Both read the
 * color from the working database on every get, and both raise PropertyChanged when the watched
 * system variables or the effective properties change.
 */
using System;
using System.Windows.Data;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// Converts in both directions by passing the value through the shared collection's
    /// AddIfNotContain. Whatever a binding displays or writes back is therefore whatever that call
    /// returns.
    /// </summary>
    internal class AddNewColorConverter : IValueConverter
    {
        /// <summary>
        /// The NamedValue that is a NewColorItem. If this is not in the list of ColorCollection, add it.
        /// </summary>
        private static INamedValue mExtraColorItem;
        /// <summary>
        /// The first entry whose color index is ByColor is stored in a static field shared by all
        /// instances. Every entry is expected to be a named value holding a Color.
        /// </summary>
        public static INamedValue ExtraColorItem
        {
            get
            {
                // The cache is set only on a match. If the collection has no such entry, every get
                // scans again and returns null.
                if (mExtraColorItem == null)
                {
                    ColorCollection colorCollection = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Colors;
                    for (int i = 0; i < colorCollection.Count; i++)
                    {
                        INamedValue nameValue = colorCollection[i] as INamedValue;
                        Color currentColor = nameValue.Value as Color;
                        if (currentColor.ColorIndex == (short)ColorIndex.ByColor)
                        {
                            mExtraColorItem = nameValue;
                            break;
                        }
                    }
                }

                return mExtraColorItem;
            }
        }

        private static INamedValue mByLayerColorItem;
        /// <summary>
        /// Same lookup and caching as ExtraColorItem, for the ByLayer entry.
        /// </summary>
        public static INamedValue ByLayerColorItem
        {
            get
            {
                if (mByLayerColorItem == null)
                {
                    ColorCollection colorCollection = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Colors;
                    for (int i = 0; i < colorCollection.Count; i++)
                    {
                        INamedValue nameValue = colorCollection[i] as INamedValue;
                        Color currentColor = nameValue.Value as Color;
                        if (currentColor.ColorIndex == (short)ColorIndex.ByLayer)
                        {
                            mByLayerColorItem = nameValue;
                            break;
                        }
                    }
                }

                return mByLayerColorItem;
            }
        }

        private static INamedValue mByBlockColorItem;
        /// <summary>
        /// Same lookup and caching, for the ByBlock entry.
        /// </summary>
        public static INamedValue ByBlockColorItem
        {
            get
            {
                if (mByBlockColorItem == null)
                {
                    ColorCollection colorCollection = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Colors;
                    for (int i = 0; i < colorCollection.Count; i++)
                    {
                        INamedValue nameValue = colorCollection[i] as INamedValue;
                        Color currentColor = nameValue.Value as Color;
                        if (currentColor.ColorIndex == (short)ColorIndex.ByBlock)
                        {
                            mByBlockColorItem = nameValue;
                            break;
                        }
                    }
                }

                return mByBlockColorItem;
            }
        }


        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return AddColorIfNotContain(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return AddColorIfNotContain(value);
        }

        private static object AddColorIfNotContain(object value)
        {
            ColorCollection colorCollection = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Colors;
            // Without a color collection the value passes through unchanged.
            if (colorCollection != null)
            {
                value = colorCollection.AddIfNotContain(value);
            }
            return value;
        }

        #endregion
    }

    /// <summary>
    /// List item named by the "UseCurrent" resource string, whose Color follows the current layer.
    /// </summary>
    internal class HatchLayerUseCurrentItem : System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public HatchLayerUseCurrentItem()
        {
            Autodesk.AutoCAD.Windows.Data.SystemVariable systemVariable = Autodesk.AutoCAD.ApplicationServices.
               Application.UIBindings.SystemVariables["CLAYER"];
            if (systemVariable != null)
            {
                systemVariable.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NotifyColorChanged);
            }

            Application.UIBindings.EffectivePropertySource.EffectiveProperties.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NotifyColorChanged);
        }

        /// <summary>
        /// Every change is reported as a change to Color, whatever its property name, so bindings
        /// call the getter again and pick up the current layer's color.
        /// </summary>
        private void NotifyColorChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Color"));
            }
        }

        #endregion

        public string Name
        {
            get
            {
                return Windows.ResxResource.GetString("UseCurrent");
            }
        }

        public Color Color
        {
            get
            {
                // Black is returned when there is no working database.
                Color color = Color.FromRgb(0, 0, 0);

                Database database = HostApplicationServices.WorkingDatabase;
                if (database == null)
                {
                    return color;
                }

                // An open-close transaction reads the record of the current layer,
                // database.Clayer, for reading only; the commit ends the transaction.
                using (Transaction tr = database.TransactionManager.StartOpenCloseTransaction())
                {
                    using (LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(database.Clayer, OpenMode.ForRead))
                    {
                        color = ltr.Color;
                    }

                    tr.Commit();
                }
                return color;
            }
        }
    }

    /// <summary>
    /// Named value whose Name is the reserved ByLayer string and whose Value is the color of the
    /// hatch layer. It refreshes when HPLAYER, CLAYER or the effective properties change.
    /// </summary>
    internal class HatchColorByLayerItem : Windows.Data.INamedValue, System.ComponentModel.INotifyPropertyChanged
    {
        public HatchColorByLayerItem()
        {
            Autodesk.AutoCAD.Windows.Data.SystemVariable systemVariable0 = Autodesk.AutoCAD.ApplicationServices.
               Application.UIBindings.SystemVariables["HPLAYER"];
            if (systemVariable0 != null)
            {
                systemVariable0.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NotifyValueChanged);
            }
            Autodesk.AutoCAD.Windows.Data.SystemVariable systemVariable1 = Autodesk.AutoCAD.ApplicationServices.
               Application.UIBindings.SystemVariables["CLAYER"];
            if (systemVariable1 != null)
            {
                systemVariable1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NotifyValueChanged);
            }

            // Changes to the effective properties also refresh the value, as they do for
            // HatchLayerUseCurrentItem.
            Application.UIBindings.EffectivePropertySource.EffectiveProperties.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(NotifyValueChanged);
        }

        /// <summary>
        /// Every change is reported as a change to Value, so bindings read the layer color again.
        /// </summary>
        private void NotifyValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Value"));
            }
        }

        #region INamedValue Members

        public string Name
        {
            get
            {
                return Runtime.Utilities.GetReservedString(ReservedStringEnumType.ByLayer, false);
            }
        }

        public object Value
        {
            get
            {
                Color color = Color.FromRgb(0, 0, 0);

                Database database = HostApplicationServices.WorkingDatabase;
                if (database == null)
                {
                    return color;
                }

                using (Transaction tr = database.TransactionManager.StartOpenCloseTransaction())
                {
                    // The layer id comes from HatchUtil.GetHPLayer, so the color shown is that
                    // layer's. Black is returned only when there is no working database.
                    using (LayerTableRecord ltr = (LayerTableRecord)tr.GetObject(HatchUtil.GetHPLayer(), OpenMode.ForRead))
                    {
                        color = ltr.Color;
                    }

                    tr.Commit();
                }
                return color;
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

}
