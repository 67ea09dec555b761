namespace ToolLib.Views.MainView
{
    /// <summary>
    /// A view that the first pane can show.
    /// </summary>
    public interface IPane1PaneBase
    {
    }
}
