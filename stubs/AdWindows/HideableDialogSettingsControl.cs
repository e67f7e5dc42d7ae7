// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the WPF control that
// lists the dialogs the user chose to hide, so that they can be shown again.
using System.Collections.Generic;
using System.Windows.Controls;
using Autodesk.Windows;

namespace Autodesk.Internal.Windows
{
    /// <summary>
    /// One check box per hidden dialog (checked: it stays hidden), filled when the control is
    /// loaded; Save makes the unchecked ones show again (their kept result becomes 0).
    /// </summary>
    public class HideableDialogSettingsControl : UserControl
    {
        private readonly StackPanel m_list = new StackPanel();
        private readonly Dictionary<string, CheckBox> m_boxes = new Dictionary<string, CheckBox>();

        public HideableDialogSettingsControl()
        {
            Content = new ScrollViewer { Content = m_list, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Loaded += (sender, e) => Fill();
        }

        /// <summary>The application whose dialogs are listed; null lists every application's.</summary>
        public string DefaultApplication { get; set; }

        private void Fill()
        {
            m_list.Children.Clear();
            m_boxes.Clear();
            foreach (HideableDialogSettings settings in TaskDialog.HideableDialogSettingsDictionary)
            {
                if (settings.Result == 0 || (DefaultApplication != null && settings.Application != null && settings.Application != DefaultApplication))
                    continue;
                var box = new CheckBox { Content = string.IsNullOrEmpty(settings.Category) ? settings.Title : settings.Category + ": " + settings.Title, IsChecked = true };
                m_boxes.Add(settings.Id, box);
                m_list.Children.Add(box);
            }
        }

        /// <summary>Shows again the dialogs whose box was cleared.</summary>
        public void Save()
        {
            foreach (KeyValuePair<string, CheckBox> entry in m_boxes)
                if (entry.Value.IsChecked != true)
                    TaskDialog.HideableDialogSettingsDictionary.SetResult(entry.Key, 0);
        }
    }
}
