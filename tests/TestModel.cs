using System;
using System.Collections.Generic;
using System.IO;
using ToolLib.Model;
using ToolLib.Model.Config;
using ToolLib.Model.Project;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The caller's IModelCore as far as the library calls it: messages are recorded, the wizard
    /// reads the product manager. Tests that set ModelHolderCore.Model share one collection.
    /// </summary>
    class RecordingModel : IModelCore
    {
        public readonly List<string> Messages = new List<string>();

        public IProductManager IProductManager { get; set; }

        public void MessageOutputInvoke(string message, MessageOutputType type)
        {
            Messages.Add(type + ": " + message);
        }

        public ToolLib.Model.ProjectWizard.IProjectWizard CreateProjectWizard()
        {
            return new ToolLib.Model.ProjectWizard.ProjectWizard();
        }

        public IProjectCore CreateEmptyProject() { throw new NotImplementedException(); }
        public IProjectCore CreateNewProject(Guid deviceTypeGuid) { throw new NotImplementedException(); }
        public IProjectCore OpenProject(string projectFilePath) { throw new NotImplementedException(); }
        public IProjectCore CurrentProject { get; set; }
        public event EventHandler<MessageOutputEventArgs> MessageOutput { add { } remove { } }
        public IConfig Config { get { throw new NotImplementedException(); } }
    }

    [CollectionDefinition("ModelHolderCore")]
    public class ModelHolderCoreCollection { }

    static class TestFiles
    {
        /// <summary>
        /// Writes the text to a file of that name in a new temporary folder.
        /// </summary>
        public static string Write(string name, string text, string folder = null)
        {
            folder = folder ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
