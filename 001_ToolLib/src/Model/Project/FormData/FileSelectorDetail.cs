/*
 * Describes the dialog for a file selector widget: folder, open, save or save-without-overwrite,
 * plus default file name, filter and title.
 */
using System;

namespace ToolLib.Model.Project.FormData
{
    public enum FileSelectorType
    {
        Folder,
        Open,
        Save,
        SaveWithoutOverwrite
    }

    public interface IFileSelectorDetail
    {
        FileSelectorType Type { get; }
        string FileName { get; }
        string Filter { get; }
        string Title { get; }
    }
}
