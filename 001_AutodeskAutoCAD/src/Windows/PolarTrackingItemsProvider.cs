/*
 * Builds the polar tracking angle list for the status bar: eight fixed angles first, then, after a
 * separator, the user angles held in POLARADDANG. GetItems rebuilds the tail of the list when the
 * data is flagged as changed. It also refreshes the text of every item on each call, using AUNITS
 * and AUPREC. The first rebuild subscribes to POLARADDANG changes, and that handler sets the flag.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.StatusBar;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Autodesk.AutoCAD.Windows
{
    internal class PolarTrackingItemsProvider : IProvideItems
    {
        public IList GetItems()
        {
            if (mDataChanged)
            {
                UpdateList();
            }

            UpdateText();

            return mItems;
        }

        private void UpdateList()
        {
            // mDefaultCount starts at -1, so this block runs only on the first rebuild, and it
            // fixes the count of default items at 8.
            if (0 > mDefaultCount)
            {
                var data = Application.UIBindings.SystemVariables["POLARADDANG"];

                if (null != data)
                {
                    data.PropertyChanged += (param0, param1) => 
                    {
                        mDataChanged = true;
                    };
                }
                
                // The defaults are parsed as decimal degrees, so they stay the same whatever the
                // current angular units are.
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("90", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("45", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("30", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("22.5", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("18", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("15", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("10", Runtime.AngularUnitFormat.DecimalDegrees)));
                mItems.Add(new PolarTrackingItem(Converter.StringToAngle("5", Runtime.AngularUnitFormat.DecimalDegrees)));

                mDefaultCount = mItems.Count;
            }

            // Remove all but the default elements
            while (mItems.Count > mDefaultCount)
            {
                // Trimming back to the default count also drops the separator and the previous
                // user angles, so repeated rebuilds never duplicate them.
                mItems.RemoveAt(mItems.Count - 1);
            }

            // Add the user defined elements
            AddUserAngles(mItems);
        }

        private void UpdateText()
        {
            // AUNITS is compared with the Radians member of AngularUnitFormat; the defaults passed
            // for AUNITS and AUPREC are 0 and 1.
            bool useRadians = AutoCAD.Ribbon.Util.GetSysVarSafely("AUNITS", (short)0) == (short)Runtime.AngularUnitFormat.Radians;
            int precision = AutoCAD.Ribbon.Util.GetSysVarSafely("AUPREC", (short)1);

            foreach (var item in mItems)
            {
                var asPolarTrackingItem = item as PolarTrackingItem;
                // Separators are not PolarTrackingItems and are skipped.
                if (asPolarTrackingItem != null)
                {
                    asPolarTrackingItem.UpdateText(useRadians, precision);
                }
            }
        }

        private void AddUserAngles(IList mItems)
        {
            string userAngles = AutoCAD.Ribbon.Util.GetSysVarSafely("POLARADDANG", "");

            if (string.IsNullOrEmpty(userAngles))
                return;

            // For example, "12;33.5" adds a separator followed by items for 12 and 33.5, parsed
            // with the default format of StringToAngle.
            string[] elements = userAngles.Split(new[] { ';' });

            if (0 == elements.Length)
                return;

            // Add a separator
            mItems.Add(new Separator());

            foreach (var angle in elements)
            {
                try
                {
                    // An entry whose parse throws is skipped on its own; the other entries and the
                    // separator stay.
                    mItems.Add(new PolarTrackingItem(Converter.StringToAngle(angle)));
                }
                catch
                {
                }
            }
        }

        private int mDefaultCount = -1;
        private bool mDataChanged = true;
        private IList mItems = new ObservableCollection<object>();
    }
}
