/*
 * Provides WPF pieces for a point cloud manager: a rename dialog that checks the entered name, a
 * switch control that changes visual state from the clicked button, and a tree view whose items
 * report selection back to the tree. RenameDlg shows its name already selected and closes with a
 * true DialogResult only when CheckName passes. TreeListView creates MTreeViewItem containers, and
 * each of those creates more, so every generated level can walk up to the tree and call
 * RegisterSelected from its selection handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Autodesk.AutoCAD.Windows.Features.PointCloudManager 
{
    public partial class RenameDlg : Window 
    {
        public string TextName { get; set; }
        public RenameDlg()
        {
            DataContext = this;
            InitializeComponent();     
            // The text box is filled on Loaded rather than in the constructor because
            // RenameDlg(string) runs this constructor first and only then sets TextName.
            Loaded += (param0, param1) => 
            {
                textBox.Text = TextName;
                textBox.SelectAll();
                textBox.Focus();
            };
        }
        
        public RenameDlg(string name) : this()
        {
            TextName = name;
        }

        /// <summary>
        /// Shows an error box and returns false for a null or empty name, or for one holding any
        /// listed character; for example "scan:1" fails on ':' while "scan 1" passes.
        /// </summary>
        private bool CheckName(string name)
        {
            if (name == null || name.Length == 0) {
                MessageBox.Show(Windows.Properties.Resources.MsgPointCloudNameEmpty,
                    Windows.Properties.Resources.ErrorInfo, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (name.IndexOfAny(new[] {'<', '>', '/', '\\', '\"', ':', ';', '?', '*', '|', ',', '=', '`'}) != -1) {
               MessageBox.Show(Windows.Properties.Resources.MsgPointCloudNameInvalid,
                   Windows.Properties.Resources.ErrorInfo, MessageBoxButton.OK, MessageBoxImage.Error);
               return false;
            }
            return true;
        }
        private void OKClick(object sender, RoutedEventArgs e) 
        {
            // The check reads TextName, not textBox.Text, and on failure the dialog stays open for
            // editing.
            if (CheckName(TextName))
            {  
                this.DialogResult = true;
                this.Close();
            }
            else 
            {
                return;
            }
        }
        private void CancelClick(object sender, RoutedEventArgs e) 
        {
              this.Close();
        }
    }
}
namespace Autodesk.AutoCAD.UserControls 
{
    public partial class SwitchControl : UserControl 
    {
        public SwitchControl()
        {
            InitializeComponent();
        }
        private void Button_Click(object sender, RoutedEventArgs e) 
        {
            // Each button's Tag must hold the name of the visual state to enter on holder.
            VisualStateManager.GoToState(holder, (sender as Button).Tag as string, true);
        }
    }
}
namespace Autodesk.AutoCAD.ViewModel.PointCloudManager 
{
    public class TreeListView : System.Windows.Controls.TreeView 
    {
        private MTreeViewItem selectedTreeItem;
        static TreeListView() 
        {
            // Keeps the stock TreeView default style for this subclass.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeListView), new FrameworkPropertyMetadata(typeof(System.Windows.Controls.TreeView)));
        }

        protected override DependencyObject GetContainerForItemOverride() 
        {
            return new MTreeViewItem();
        }
        
        /// <summary>
        /// Setting null deselects and forgets the current item, while setting an item marks it
        /// selected.
        /// </summary>
        public MTreeViewItem SelectedTreeItem 
        {
            get { return this.selectedTreeItem; }
            set{ 
                if (value == null) 
                {
                    if(this.selectedTreeItem != null) 
                    {
                        this.selectedTreeItem.IsSelected = false;
                        this.selectedTreeItem = null; 
                    }
                }
                else 
                {
                    this.selectedTreeItem = value;
                    this.selectedTreeItem.IsSelected = true;
                }
            }
        }
        /// <summary>
        /// Stores the item without touching IsSelected, since items call this from their own
        /// selection handlers after the state has already changed.
        /// </summary>
        public void RegisterSelected(MTreeViewItem item  ) 
        {
            this.selectedTreeItem = item;
        }
    }
    public class MTreeViewItem : TreeViewItem 
    {
        static MTreeViewItem() 
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MTreeViewItem), new FrameworkPropertyMetadata(typeof(MTreeViewItem)));
        }
        internal System.Windows.Controls.ItemsControl ParentItemsControl 
        {
            get{ return ItemsControlFromItemContainer(this);}
        }
        
        /// <summary>
        /// Climbs from container to owning ItemsControl until it reaches a TreeListView, and
        /// returns null if the chain ends first.
        /// </summary>
        protected TreeListView ParentTreeView 
        {
            get {
                System.Windows.Controls.ItemsControl parent = this.ParentItemsControl;
                while (parent != null) 
                {
                    TreeListView treeView = parent as TreeListView;
                    if (treeView != null) 
                    {
                        return treeView;
                    }
                    parent = ItemsControlFromItemContainer(parent);
                }
                return null;
            }
        }
        
        internal bool IsRootNode 
        {
            get 
            {
                // True for a top-level item, because its owner is the tree itself.
                return this.ParentItemsControl is System.Windows.Controls.TreeView;
            }
        }
        
        internal int Index 
        {
            get 
            {
                System.Windows.Controls.ItemCollection items = this.ParentItemsControl.Items;
                // Looks up Header in the parent's items, so the result is -1 when Header is not
                // one of them.
                return items.IndexOf(this.Header);
            }
        }
        protected override DependencyObject GetContainerForItemOverride() 
        {
            return new MTreeViewItem();
        }
        protected override void OnUnselected(RoutedEventArgs e) 
        {
            base.OnUnselected(e);
            TreeListView treeView = this.ParentTreeView;
            if (treeView == null) 
            {
                return;
            }
            // Clears the tree's record only if it still points at this item, so a newer selection
            // that registered first is kept.
            if(treeView.SelectedTreeItem == this) 
            {
                treeView.RegisterSelected(null); 
            }
        }
        protected override void OnSelected(RoutedEventArgs e) 
        {
            base.OnSelected(e);
            TreeListView treeView = this.ParentTreeView;
            if (treeView == null) 
            {
                return;
            }
            treeView.RegisterSelected(this);
        }
        
        protected override void OnMouseRightButtonDown(System.Windows.Input.MouseButtonEventArgs e) 
        {
            // Marking the event handled once focus succeeds stops it from bubbling to ancestor
            // items.
            if(!e.Handled && IsEnabled && Focus()) 
            {
                e.Handled = true;
            }
            base.OnMouseRightButtonDown(e);
        }
    }

}
