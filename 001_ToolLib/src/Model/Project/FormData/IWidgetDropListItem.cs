/*
 * One drop-list entry: its display text and whether it is visible.
 */
namespace ToolLib.Model.Project.FormData
{
    public interface IWidgetDropListItem
    {
        string Text { get; }
        bool Visible { get; }
    }
}
