/*
 * Supplies the object snap menu items for the status bar, built by Utils.GetStatusBarOsnapMenu for
 * 2D or 3D object snap and for the current light or dark theme. The first call, made while the
 * list is empty, subscribes to COLORTHEME and to OSMODE or 3DOSMODE, whichever Is3DOSnap selects
 * at that moment. Those handlers mark the list as stale so the next call rebuilds it.
 */
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.StatusBar;
using Autodesk.Windows.Themes;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.Windows
{
    internal class ObjectSnapItemsProvider : IProvideItems
    {
        /// <summary>
        /// Should be set before the first GetItems call, which fixes the variable subscribed to;
        /// when true it also forces a rebuild on every call.
        /// </summary>
        public bool Is3DOSnap { get; set; }
        public ObjectSnapItemsProvider()
        {
        }

        public IList GetItems()
        {
            if (mItems.Count < 1)
            {
                var data = Is3DOSnap ? Application.UIBindings.SystemVariables["3DOSMODE"] : Application.UIBindings.SystemVariables["OSMODE"];
                if (null != data)
                {
                    data.PropertyChanged += (param0, param1) =>
                    {
                        mDataChanged = true;
                    };
                }

                var data2 = Application.UIBindings.SystemVariables["COLORTHEME"];
                if (null != data2)
                {
                    data2.PropertyChanged += (param0, param1) =>
                    {
                        mDataChanged = true;
                    };
                }
            }
            if (mItems.Count < 1 || mDataChanged || Is3DOSnap)
            {
                // The same collection instance is cleared and refilled, so bindings on the
                // returned list see the new items.
                mItems.Clear();

                var isDark = ThemeManager.PaletteSettings.CurrentTheme.IsDark;
                var osnapMenu = Utils.GetStatusBarOsnapMenu(Is3DOSnap, isDark);
                Util.ConvertMenuItems(osnapMenu, mItems);

                mDataChanged = false;
            }
            return mItems;
        }

        private bool mDataChanged = true;
        private IList mItems = new ObservableCollection<object>();
    }
}
