/*
 * Answers whether a category or a grid widget differs, with one overload for each.
 */
using ToolLib.Model.Project.FormData;

namespace ToolLib.Model.DiffTool
{
    public interface IDiffToolCore
    {
        bool IsDifferent(ICategory category);

        bool IsDifferent(IWidgetOnGrid widget);
    }
}
