/*
 * Entry point of the model. It creates the project wizard and projects (empty, new from a
 * device-type GUID, or opened from a file path) and holds the current project. MessageOutputInvoke
 * passes messages to MessageOutput subscribers, and AssertionHolder reports through it. It also
 * exposes the configuration and the product manager.
 */
using System;
using System.Windows.Forms;
using ToolLib.Model.Config;
using ToolLib.Model.Project;

namespace ToolLib.Model
{
    public interface IModelCore
    { 
        ProjectWizard.IProjectWizard CreateProjectWizard();
        IProjectCore CreateEmptyProject();
        IProjectCore CreateNewProject(Guid deviceTypeGuid);
        IProjectCore OpenProject(string projectFilePath);
        IProjectCore CurrentProject { get; set; }

        event EventHandler<MessageOutputEventArgs> MessageOutput;
        void MessageOutputInvoke(string message, MessageOutputType type);

        IConfig Config { get; }
        IProductManager IProductManager { get; }
    }
}
