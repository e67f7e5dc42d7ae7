/*
 * Holds the command-line search settings as WPF dependency properties so that a dialog can bind to
 * them and see each change without hand-written notification. Every CLR property is a thin wrapper
 * that reads or writes its static DependencyProperty field through GetValue and SetValue.
 * Alongside the flags sits a per-instance ObservableCollection of name and enabled pairs for the
 * content entries. Nothing in the class loads or saves values, so callers must fill it in and read
 * it back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    /// <summary>
    /// Deriving from DependencyObject gives each option binding support and change notification,
    /// and it also ties each instance to the thread that created it.
    /// </summary>
    public class DlgSearchOptions:DependencyObject
    {
        /// <summary>
        /// Each wrapper only forwards to GetValue or SetValue; logic added here would not run when
        /// WPF sets the value through the dependency property itself.
        /// </summary>
        public bool AutoComplete
        {
            get { return (bool)GetValue(AutoCompleteProperty); }
            set { SetValue(AutoCompleteProperty, value); }
        }

        public bool AutoCorrect
        {
            get { return (bool)GetValue(AutoCorrectProperty); }
            set { SetValue(AutoCorrectProperty, value); }
        }

        public bool SupportAutoCorrect
        {
            get { return (bool)GetValue(SupportAutoCorrectProperty); }
            set { SetValue(SupportAutoCorrectProperty, value); }
        }

        public bool RememberMisType
        {
            get { return (bool)GetValue(RememberMisTypeProperty); }
            set { SetValue(RememberMisTypeProperty, value); }
        }

        /// <summary>
        /// The getter unboxes to short, which works because the property is registered with
        /// typeof(short) and SetValue rejects values of any other type.
        /// </summary>
        public short MisTypeTimes
        {
            get { return (short)GetValue(MisTypeTimesProperty); }
            set { SetValue(MisTypeTimesProperty, value); }
        }

        public bool DisplaySysvar
        {
            get { return (bool)GetValue(DisplaySysvarProperty); }
            set { SetValue(DisplaySysvarProperty, value); }
        }

        public bool SeparateSysvar
        {
            get { return (bool)GetValue(SeparateSysvarProperty); }
            set { SetValue(SeparateSysvarProperty, value); }
        }

        public bool MidString
        {
            get { return (bool)GetValue(MidStringProperty); }
            set { SetValue(MidStringProperty, value); }
        }

        /// <summary>
        /// Like MisTypeTimes, this is stored as a short and starts at 0 until someone sets it.
        /// </summary>
        public short DelayTime
        {
            get { return (short)GetValue(DelayTimeProperty); }
            set { SetValue(DelayTimeProperty, value); }
        }

        public bool SortByUsage
        {
            get { return (bool)GetValue(SortByUsageProperty); }
            set { SetValue(SortByUsageProperty, value); }
        }

        public bool SearchContent
        {
            get { return (bool)GetValue(SearchContentProperty); }
            set { SetValue(SearchContentProperty, value); }
        }

        /// <summary>
        /// Has no change notification, so editing Name or Enabled after the item is added is not
        /// pushed to bound UI; the collection reports only adds and removes.
        /// </summary>
        public class ContentItem
        {
            public ContentItem(string name, bool enabled)
            {
                Name = name;
                Enabled = enabled;
            }

            public string Name   { get; set; }

            public bool   Enabled{ get; set; }
        }

        /// <summary>
        /// Created once per instance and never replaced; the getter-only property means callers
        /// change the contents in place, and the list starts empty.
        /// </summary>
        private ObservableCollection<ContentItem> mContentItems = new ObservableCollection<ContentItem>();
        public ObservableCollection<ContentItem> ContentItems
        {
            get { return mContentItems; }
        }

        #region Static Constructors

        /// <summary>
        /// No metadata is passed to any Register call, so every property starts at its type's
        /// default: false for the bools and 0 for the two shorts.
        /// </summary>
        public static readonly DependencyProperty AutoCompleteProperty = DependencyProperty.Register("AutoComplete", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty AutoCorrectProperty = DependencyProperty.Register("AutoCorrect", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty SupportAutoCorrectProperty = DependencyProperty.Register("SupportAutoCorrect", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty RememberMisTypeProperty = DependencyProperty.Register("RememberMisType", typeof(bool), typeof(DlgSearchOptions));
        /// <summary>
        /// Because the type is short, calling SetValue directly with a boxed int such as 5 throws
        /// instead of converting.
        /// </summary>
        public static readonly DependencyProperty MisTypeTimesProperty = DependencyProperty.Register("MisTypeTimes", typeof(short), typeof(DlgSearchOptions));
        public static readonly DependencyProperty DisplaySysvarProperty = DependencyProperty.Register("DisplaySysvar", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty SeparateSysvarProperty = DependencyProperty.Register("SeparateSysvar", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty MidStringProperty = DependencyProperty.Register("MidString", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty DelayTimeProperty = DependencyProperty.Register("DelayTime", typeof(short), typeof(DlgSearchOptions));
        public static readonly DependencyProperty SortByUsageProperty = DependencyProperty.Register("SortByUsage", typeof(bool), typeof(DlgSearchOptions));
        public static readonly DependencyProperty SearchContentProperty = DependencyProperty.Register("SearchContent", typeof(bool), typeof(DlgSearchOptions));

        #endregion
    }
}
