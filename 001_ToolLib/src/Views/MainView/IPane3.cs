/*
 * Bottom pane with Description, Message and All tabs, and one method for each tab kind to send
 * text.
 */
namespace ToolLib.Views.MainView
{
    public enum Pane3Tab
    {
        Description,
        Message,
        All
    }

    public interface IPane3
    {
        Pane3Tab CurrentTab { get; set; }

        void SetDescription(string text);
        void AddMessage(string text);
        void AddAll(string text);
    }
}
