/*
 * Two-state check box value and the item type that exposes it.
 */
namespace ToolLib.Model.Project.FormData
{
    public enum CheckBoxState
    {
        Off,
        On
    }

    public interface IWidgetCheckBoxItem
    {
        CheckBoxState State { get; }
    }
}
