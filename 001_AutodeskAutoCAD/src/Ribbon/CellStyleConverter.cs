namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>The names the table cell style list shows for its two entries that are no cell style.</summary>
    internal static class CellStyleConverter
    {
        /// <summary>The selected cells have different cell styles.</summary>
        public const string Varies = "*Varies*";

        /// <summary>The cells take the cell style of their row or column (an empty cell style name).</summary>
        public const string ByRowColumn = "By Row/Column";
    }
}
