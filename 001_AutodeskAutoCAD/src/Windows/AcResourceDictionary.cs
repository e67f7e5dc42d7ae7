/*
 * Each instance merges in two shared resource dictionaries, which are loaded from component URIs
 * on first construction and cached in static fields for later instances to reuse.
 */
using System;
using System.Windows;

namespace Autodesk.AutoCAD.Windows
{
    public class AcResourceDictionary : ResourceDictionary
    {
        static internal ResourceDictionary mBaseDictionary;
        static internal ResourceDictionary mControlToolTipsDictionary;

        public AcResourceDictionary()
        {
            // A dictionary is loaded only while its field is null, so each XAML file is parsed
            // once and every instance gets the same objects.
            if (mBaseDictionary == null)
            {
                Uri baseDictionaryUri = new Uri("/BelneTor;component/Ribbon/Controls/Base.xaml", UriKind.Relative);
                mBaseDictionary = (ResourceDictionary)Application.LoadComponent(baseDictionaryUri);
            }

            if (mControlToolTipsDictionary == null)
            {
                Uri controlToolTipsUri = new Uri("/BelneTor;component/Ribbon/Controls/ControlTooltips.xaml", UriKind.Relative);
                mControlToolTipsDictionary = (ResourceDictionary)Application.LoadComponent(controlToolTipsUri);
            }

            if (mBaseDictionary != null)
            {
                this.MergedDictionaries.Add(mBaseDictionary);
            }
            // The tooltip dictionary is merged after the base dictionary, so it wins when both
            // define the same key.
            if (mControlToolTipsDictionary != null)
            {
                this.MergedDictionaries.Add(mControlToolTipsDictionary);
            }
        }
    }
}
