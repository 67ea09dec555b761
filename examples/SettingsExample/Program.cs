using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolLib.Model;
using ToolLib.Model.Config;
using ToolLib.Model.Expression;
using ToolLib.Model.Project;
using ToolLib.Views.MainView;

namespace SettingsExample
{
    /// <summary>
    /// Shows the form in Settings.xml over the ROM image in Rom.hex as a category tree and a
    /// settings grid. After each edit the image is saved as Intel HEX to the path given.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: SettingsExample.exe OUT.hex");
                return;
            }
            ModelHolderCore.Model = new Model();
            var dir = AppDomain.CurrentDomain.BaseDirectory;

            // The image is one section; the form names its fields, and expressions name the section.
            var section = IntelHexHandler.Load(Path.Combine(dir, "Rom.hex"));
            var fields = new RomImageFieldDictionary
            {
                { "ENABLE", new RomImageField(section, 0x00, 1, 0, 1) },
                { "MODE", new RomImageField(section, 0x01, 1) },
                { "DELAY", new RomImageField(section, 0x02, 2) },
                { "ADDR", new RomImageField(section, 0x04, 2) },
                { "LABEL_LEN", new RomImageField(section, 0x08, 1) },
                { "LABEL", new RomImageField(section, 0x10, 16) },
            };
            var containers = new Dictionary<string, ExpressionParser.IPropertyContainer> { { "Param", section } };
            var parser = new ExpressionParser(new ExpressionEnvironment(fields, containers));
            var xml = XmlLoaderCore.Load(Path.Combine(dir, "Settings.xml"), SchemaType.Form);
            var form = new FormInfoCore(xml.DocumentElement, containers);
            form.Load(fields, containers, parser);
            var tab = form.Tabs.First();
            tab.Eval();

            var tree = new MyTreeViewCore { Dock = DockStyle.Left, Width = 150 };
            var grid = new Pane2SettingGridBase("Settings") { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Visible = true };
            tree.SelectedCategoryChanged += (s, e) => grid.SetWidgets(tree.SelectedCategory.Widgets);
            // An edit may change what other expressions give: evaluate again once the grid is done.
            grid.WidgetValueChanged += (s, e) => grid.BeginInvoke((Action)(() =>
            {
                tab.Eval();
                grid.SetWidgets(tree.SelectedCategory.Widgets);
                IntelHexHandler.Save(args[0], new[] { section });
            }));

            var window = new Form { Text = tab.Caption, Width = 600, Height = 300 };
            window.Controls.Add(grid);
            window.Controls.Add(tree);
            window.Load += (s, e) => tree.SetCategories(tab.Categories, true);
            Application.Run(window);
        }
    }

    /// <summary>
    /// The model ToolLib reports to: it shows each message, and offers nothing else.
    /// </summary>
    class Model : IModelCore
    {
        public event EventHandler<MessageOutputEventArgs> MessageOutput;

        public void MessageOutputInvoke(string message, MessageOutputType type)
        {
            MessageOutput?.Invoke(this, new MessageOutputEventArgs(message, type));
            MessageBox.Show(message, type.ToString());
        }

        public ToolLib.Model.ProjectWizard.IProjectWizard CreateProjectWizard() { throw new NotImplementedException(); }
        public IProjectCore CreateEmptyProject() { throw new NotImplementedException(); }
        public IProjectCore CreateNewProject(Guid deviceTypeGuid) { throw new NotImplementedException(); }
        public IProjectCore OpenProject(string projectFilePath) { throw new NotImplementedException(); }
        public IProjectCore CurrentProject { get; set; }
        public IConfig Config { get { throw new NotImplementedException(); } }
        public IProductManager IProductManager { get { throw new NotImplementedException(); } }
    }
}
