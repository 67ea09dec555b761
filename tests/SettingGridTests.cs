/*
 * Checks the settings grid that shows one form category as rows: how widgets become rows, how a
 * committed cell edit is written to its ROM field and announced, and how a bad number is refused.
 * The constructor loads the Settings category against three fields over one eight-byte section,
 * installs a recording model in ModelHolderCore, hosts the grid in a shown form and hands it the
 * category's widgets; each test then edits cells through Enter. xUnit builds a new instance per
 * test, so every test starts from the same fields and grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolLib.Model;
using ToolLib.Model.Config;
using ToolLib.Model.Expression;
using ToolLib.Model.Project;
using ToolLib.Model.Project.FormData;
using ToolLib.Views.MainView;
using Xunit;

namespace Tests
{
    [Collection("ModelHolderCore")]
    public class SettingGridTests
    {
        /// <summary>
        /// Binds a one-tab form holding the given categories to the fields, as a host does.
        /// </summary>
        internal static ITabInternal LoadTab(string categories, RomImageFieldDictionary fields)
        {
            var xml = "<Form Version='1'><Tab Name=''><Caption>T</Caption><Description>d</Description>" + categories + "</Tab></Form>";
            // One containers dictionary goes to the form's constructor, to Load and to the
            // expression environment, so all three see the same property containers; Eval runs
            // only after Load has bound the widgets to fields.
            var containers = new Dictionary<string, ExpressionParser.IPropertyContainer>();
            var form = new FormInfoCore(XmlLoaderCore.Load(new StringReader(xml), SchemaType.Form).DocumentElement, containers);
            form.Load(fields, containers, new ExpressionParser(new ExpressionEnvironment(fields, containers)));
            var tab = form.Tabs.Single();
            tab.Eval();
            return tab;
        }

        /// <summary>
        /// Records what ToolLib reports.
        /// </summary>
        class Model : IModelCore
        {
            /// <summary>
            /// Only message types are kept; members the grid should never reach throw, so a stray
            /// call fails the test.
            /// </summary>
            public readonly List<MessageOutputType> Messages = new List<MessageOutputType>();
            public event EventHandler<MessageOutputEventArgs> MessageOutput { add { } remove { } }
            public void MessageOutputInvoke(string message, MessageOutputType type) { Messages.Add(type); }
            public ToolLib.Model.ProjectWizard.IProjectWizard CreateProjectWizard() { throw new NotImplementedException(); }
            public IProjectCore CreateEmptyProject() { throw new NotImplementedException(); }
            public IProjectCore CreateNewProject(Guid deviceTypeGuid) { throw new NotImplementedException(); }
            public IProjectCore OpenProject(string projectFilePath) { throw new NotImplementedException(); }
            public IProjectCore CurrentProject { get; set; }
            public IConfig Config { get { throw new NotImplementedException(); } }
            public IProductManager IProductManager { get { throw new NotImplementedException(); } }
        }

        // Rows: 0 Note, 1 Enable, 2 Delay (in 10 ms units), 3 Address (hex), 4 Hidden.
        const string Settings =
            "<Category Name='G'><Caption>G</Caption><Description>d</Description><Settings>" +
            "<Static Name=''><Caption>Note</Caption><Description>d</Description><Text>t</Text></Static>" +
            "<Check Name='Enable' Save='true'><Caption>Enable</Caption><Description>d</Description><Bind><Value Field='ENABLE'/></Bind>" +
            "<Items><Item Value='0' State='off'/><Item Value='1' State='on'/></Items></Check>" +
            "<NumEdit Name='Delay' Save='true' Base='dec' Raw='false'><Caption>Delay</Caption><Description>d</Description>" +
            "<Bind><Value Field='DELAY' Unit='10'/></Bind></NumEdit>" +
            "<NumEdit Name='Address' Save='true' Base='hex' Raw='true'><Caption>Address</Caption><Description>d</Description>" +
            "<Bind><Value Field='ADDR'/></Bind></NumEdit>" +
            "<NumEdit Name='Hidden' Save='true' Base='dec' Raw='true' Visible='false'><Caption>Hidden</Caption><Description>d</Description>" +
            "<Bind><Value Field='ADDR'/></Bind></NumEdit>" +
            "</Settings></Category>";

        readonly RomImageFieldDictionary fields;
        readonly ICategory category;
        /// <summary>
        /// Not top-level, so it can be placed inside the window built in the constructor.
        /// </summary>
        readonly Pane2SettingGridBase grid = new Pane2SettingGridBase("Settings") { TopLevel = false, Visible = true };
        readonly Model model = new Model();

        public SettingGridTests()
        {
            var section = new RomImageSection(0, 8);
            fields = new RomImageFieldDictionary
            {
                { "ENABLE", new RomImageField(section, 0, 1) },
                { "DELAY", new RomImageField(section, 2, 2) },
                { "ADDR", new RomImageField(section, 4, 2) },
            };
            // Set before loading, so the Delay row starts at 5 units of 10, shown as 50.
            fields["DELAY"].Value = 5;
            category = LoadTab(Settings, fields).Categories.Single();
            // Installed before the grid receives its widgets, so anything the grid reports reaches
            // this model.
            ModelHolderCore.Model = model;
            var window = new Form();
            window.Controls.Add(grid);
            window.Show();
            grid.SetWidgets(category.Widgets);
        }

        /// <summary>
        /// Enters text in the setting cell of a row, as the grid commits a user's edit.
        /// </summary>
        void Enter(int row, object value)
        {
            var cells = grid.dataGridView1;
            // The row number is the widget's index in category.Widgets, counting the Static note
            // as row 0.
            cells.CurrentCell = cells[grid.SettingColumn, row];
            cells.CurrentCell.Value = value;
        }

        [Fact]
        public void SetWidgetsMakesOneRowPerVisibleWidget()
        {
            // Only visible rows are compared, so the Hidden setting, bound to ADDR like Address,
            // must not show; Cells[1] holds the caption.
            var rows = grid.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => r.Visible);

            Assert.Equal(new[] { "Note", "Enable", "Delay", "Address" }, rows.Select(r => r.Cells[1].Value));
            // The stored 5 is multiplied by the Unit of 10 because Delay is not raw.
            Assert.Equal("50", grid.dataGridView1[grid.SettingColumn, 2].Value.ToString());
        }

        /// <summary>
        /// Traced cases: a checked Enable stores Item value 1; "120" for Delay is divided by the
        /// unit into 12; "1f" in the hex Address is read without a 0x prefix as 31.
        /// </summary>
        [Theory]
        [InlineData(1, true, "ENABLE", 1)]
        [InlineData(2, "120", "DELAY", 12)]
        [InlineData(3, "1f", "ADDR", 0x1f)]
        public void SettingACellWritesTheFieldAndRaisesWidgetValueChanged(int row, object value, string field, long expected)
        {
            var changed = new List<IWidgetOnGrid>();
            grid.WidgetValueChanged += (s, e) => changed.Add(e.Widget);

            Enter(row, value);

            Assert.Equal(expected, fields[field].Value);
            // The event must fire once, and for the edited widget only.
            Assert.Equal(new[] { category.Widgets.ElementAt(row) }, changed);
        }

        /// <summary>
        /// The cases are a non-number, a decimal too large for Int64, and text that is not hex
        /// after the prefix.
        /// </summary>
        [Theory]
        [InlineData(2, "7x0")]
        [InlineData(2, "99999999999999999999")]
        [InlineData(3, "0xZZ")]
        public void AWrongNumberIsRefusedAndReported(int row, string text)
        {
            // Snapshotting every field shows the refused edit writes nothing, not even to the
            // field behind the edited row.
            var before = fields.Values.Select(f => f.Value).ToArray();

            Enter(row, text);

            Assert.Equal(before, fields.Values.Select(f => f.Value));
            Assert.Equal(MessageOutputType.WidgetFormatError, Assert.Single(model.Messages));
        }
    }
}
