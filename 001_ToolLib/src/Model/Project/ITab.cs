/*
 * View-facing tab contract plus, in the FormData namespace of the same file, the model-side
 * ITabInternal. ITabInternal adds a query for modified descendants, clearing of all modified
 * flags, evaluation, and Load with the same arguments as IWidgetOnGridInternal.Load.
 */
using System.Collections.Generic;
using ToolLib.Model.Expression;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Model.Project
{
    public interface ITab
    {
        string Caption { get; }
        string Description { get; }
        bool Visible { get; }
        IEnumerable<ICategory> Categories { get; }
    }
}

namespace ToolLib.Model.Project.FormData
{
    public interface ITabInternal : ITab
    {
        bool ModifiedDecsendant { get; }
        void ClearAllModified();

        void Eval();
        void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser);
    }
}
