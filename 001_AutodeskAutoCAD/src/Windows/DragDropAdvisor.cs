using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.ViewModel;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>What LayoutDragDropManager asks of the element a drag starts from.</summary>
    internal interface IDragSourceAdvisor
    {
        UIElement SourceUI { get; set; }

        bool IsDraggable(UIElement element);

        /// <summary>The element mouse positions of the drag are taken against.</summary>
        UIElement GetTopContainer();

        DataObject GetDataObject(UIElement draggedElement);

        void FinishDrag(UIElement draggedElement, DragDropEffects finalEffects);
    }

    /// <summary>What LayoutDragDropManager tells the element a drag may end on.</summary>
    internal interface IDropTargetAdvisor
    {
        UIElement TargetUI { get; set; }
    }

    /// <summary>A tab of the strip while tabs are dragged, and where it started.</summary>
    internal class DragDropData
    {
        public TabItem tabItem;
        public double OriginalStartPosition;
        public double CurrentStartPosition;
    }

    /// <summary>
    /// The layout tabs' advisor: a tab whose data may be dragged is dragged, with its data; the
    /// positions are taken against its tab control.
    /// </summary>
    public class DragDropAdvisor : IDragSourceAdvisor, IDropTargetAdvisor
    {
        public UIElement SourceUI { get; set; }

        public UIElement TargetUI { get; set; }

        public bool IsDraggable(UIElement element)
        {
            TabItem tabItem = element as TabItem;
            TabItemData data = tabItem == null ? null : tabItem.DataContext as TabItemData;
            return data != null && data.IsDraggable();
        }

        public UIElement GetTopContainer()
        {
            return Util.FindVisualParent<TabControl>(SourceUI) ?? SourceUI;
        }

        public DataObject GetDataObject(UIElement draggedElement)
        {
            return new DataObject(typeof(TabItemData).FullName, ((FrameworkElement)draggedElement).DataContext);
        }

        public void FinishDrag(UIElement draggedElement, DragDropEffects finalEffects)
        {
            Util.GiveAcadFocus();
        }
    }
}
