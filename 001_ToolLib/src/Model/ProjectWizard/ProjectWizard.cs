/*
 * Returns the project-type tree by reading it from the globally held model each time the property
 * is read.
 */
using System.Collections.Generic;

namespace ToolLib.Model.ProjectWizard
{
    public class ProjectWizard : IProjectWizard
    {
        public IEnumerable<IProjectTypeTreeNode> ProjectTypeTree { get { return ModelHolderCore.Model.IProductManager.ProjectTypeTree; } }
    }
}
