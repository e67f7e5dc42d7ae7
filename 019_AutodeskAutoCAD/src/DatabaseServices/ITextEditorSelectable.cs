/*
 * Declares read-only start and end text-editor locations that an implementing type must supply.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
    public interface ITextEditorSelectable
    {
        TextEditorLocation StartOfText { get; }

        TextEditorLocation EndOfText { get; }
    }
}
