/*
 * One node of the settings tree. A category holds both sub-categories and grid widgets, so
 * categories can nest to any depth, and IsShowFullPath sits beside Caption and FullPath.
 */
using System.Collections.Generic;

namespace ToolLib.Model.Project.FormData
{
    public interface ICategory
    {
        string Caption { get; }
        string FullPath { get; }

        string Description { get; }

        bool Visible { get; }

        bool Select { get; }

        bool IsShowFullPath { get; }

        IEnumerable<ICategory> Categories { get; }

        IEnumerable<IWidgetOnGrid> Widgets { get; }
    }
}
