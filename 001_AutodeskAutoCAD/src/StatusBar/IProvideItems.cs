using System.Collections;

namespace Autodesk.AutoCAD.StatusBar
{
    /// <summary>Gives the items of a pane's menu, asked each time the menu opens.</summary>
    public interface IProvideItems
    {
        IList GetItems();
    }
}
