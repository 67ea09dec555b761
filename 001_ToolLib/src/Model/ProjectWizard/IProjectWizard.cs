/*
 * Exposes the project type tree to the project wizard.
 */
using System.Collections.Generic;

namespace ToolLib.Model.ProjectWizard
{
    public interface IProjectWizard
    {
        IEnumerable<IProjectTypeTreeNode> ProjectTypeTree { get; }
    }
}
