/*
 * Builds a form from XML against a RomImageSection and drives its widgets as a caller would. Load
 * maps field names to an offset and size in the section, seeds the container dictionary with that
 * section as "Param", and FormInfoCore adds each widget to the same dictionary under its name, so
 * tests reach both widgets and raw bytes through one map. Values pass through the widgets' Bind
 * fields, and Actions run when their Condition holds. A failed Assertion goes to the static
 * ModelHolderCore.Model as a message and its value is not written. Bad names surface as exceptions
 * from Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ToolLib.Model;
using ToolLib.Model.Expression;
using ToolLib.Model.Project;
using ToolLib.Model.Project.FormData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Joins the collection shared by every test that sets the static ModelHolderCore.Model, so
    /// xUnit does not run those tests in parallel with each other.
    /// </summary>
    [Collection("ModelHolderCore")]
    public class FormTests
    {
        /// <summary>
        /// A minimal form: every widget kind, no schema default used.
        /// </summary>
        const string Form = @"<Form Version='1'>
  <Tab Name='Main' Visible='true'>
    <Caption>Main</Caption><Description>Main tab</Description>
    <Category Name='General' Visible='true' Detail='true'>
      <Caption>General</Caption><Description>General settings</Description>
      <Settings>
        <Static Name='' ReadOnly='true' Visible='true' Detail='true'>
          <Caption>Note</Caption><Text>Read-only text</Text><Description>d</Description></Static>
        <Check Name='Enable' Save='true' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>Enable</Caption><Description>d</Description><Bind><Value Field='ENABLE'/></Bind>
          <Items><Item Value='0' State='off'/><Item Value='1' State='on'/></Items></Check>
        <DropList Name='Mode' Save='true' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>Mode</Caption><Description>d</Description><Bind><Value Field='MODE'/></Bind>
          <Items><Item Value='0' Visible='true'><Text>Off</Text></Item>
                 <Item Value='0x1' Visible='Enable.Value == 1'><Text>On</Text></Item></Items></DropList>
        <NumEdit Name='Delay' Save='true' Base='dec' Raw='false' Max='1000' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>Delay</Caption><UnitText>ms</UnitText><Description>d</Description>
          <Bind><Value Field='DELAY' Unit='10'/></Bind>
          <Actions><Action Action='Mode.Value = 1' Condition='Delay.Value gt 500'/></Actions>
          <Assertions><Assertion Assert='Enable first' Condition='Enable.Value == 1'/></Assertions></NumEdit>
        <AuthListNumEdit Name='Vid' Save='true' AllowEmpty='true' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>VID</Caption><Description>d</Description><Bind><Value Field='VID'/></Bind></AuthListNumEdit>
        <TextEdit Name='Label' Save='true' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>Label</Caption><Description>d</Description>
          <Bind><Size Field='LABEL_LEN' Count='bytes'/><Text Field='LABEL' Encoding='ascii'/></Bind></TextEdit>
        <FirmwareLoadWidget Name='MainFw' Save='false' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>Main firmware</Caption><Description>d</Description><ButtonText>Load...</ButtonText></FirmwareLoadWidget>
        <MppmDropList Name='Mppm' Save='false' Value='Param[0x20, 1]' ReadOnly='false' Visible='true' Detail='true'>
          <Caption>MPPM</Caption><Description>d</Description>
          <Items><Item Value='0' Visible='true'><Text>A</Text><Actions><Action Action='Param[0x20, 1] = 0'/></Actions></Item>
                 <Item Value='1' Visible='true'><Text>B</Text><Actions><Action Action='Param[0x20, 1] = 1'/></Actions></Item></Items>
        </MppmDropList>
      </Settings>
    </Category>
  </Tab>
</Form>";

        /// <summary>
        /// Validates the form, then builds and loads it over the section "Param", as a caller
        /// joins them. Returns the named containers.
        /// </summary>
        static Dictionary<string, ExpressionParser.IPropertyContainer> Load(string xml, RomImageSection section, out FormInfoCore form)
        {
            // Offsets are relative to the section start; each Bind Field attribute must name one
            // of these keys, or Load throws with the missing name.
            var fields = new RomImageFieldDictionary
            {
                { "ENABLE", new RomImageField(section, 0, 1) },
                { "MODE", new RomImageField(section, 1, 1) },
                { "DELAY", new RomImageField(section, 2, 2) },
                { "VID", new RomImageField(section, 4, 4) },
                { "LABEL_LEN", new RomImageField(section, 8, 1) },
                { "LABEL", new RomImageField(section, 0x10, 8) },
            };
            // "Param" lets expressions such as Param[0x20, 1] index the section directly, and it
            // also makes Param a name no widget can take.
            var containers = new Dictionary<string, ExpressionParser.IPropertyContainer> { { "Param", section } };
            var root = XmlLoaderCore.Load(new StringReader(xml), SchemaType.Form).DocumentElement;
            form = new FormInfoCore(root, containers);
            // The parser's environment sees the same fields and dictionary, so Visible, Action and
            // Condition expressions can name both widgets and Param.
            form.Load(fields, containers, new ExpressionParser(new ExpressionEnvironment(fields, containers)));
            return containers;
        }

        [Fact]
        public void FormBoundToSectionWritesFieldsRunsActionsAndReportsAssertions()
        {
            var model = new RecordingModel();
            // Assertion failures are reported through this static, and the test reads them from
            // model.Messages.
            ModelHolderCore.Model = model;
            // Widgets and the reads below use offsets within the section, so its start at 0x2000
            // plays no part in them.
            var section = new RomImageSection(0x2000, 0x40);
            var widgets = Load(Form, section, out var form);
            var tab = form.Tabs.Single();
            Func<string, IWidgetOnGrid> widget = name => (IWidgetOnGrid)widgets[name];
            Func<uint, ulong> rom = offset => section.Read(offset, 1);

            tab.Eval();
            Assert.True(tab.Visible);
            // Counts all eight widgets, including the read-only Static.
            Assert.Equal(8, form.AllWidgetsOnGrid.Count());
            // Enable reads 0 in a fresh section, so the item gated by Enable.Value == 1 starts
            // hidden.
            Assert.False(widget("Mode").ListItems.Last().Visible);

            // 600 exceeds 500, but the assertion needs Enable at 1, so the value is refused: one
            // message is recorded and DELAY stays 0.
            widget("Delay").Value = 600;
            Assert.Equal(new[] { "XmlAssertionError: Enable first" }, model.Messages);
            Assert.Equal(0UL, rom(2));

            widget("Enable").Value = 1;
            // Eval runs again so the item's visibility is recomputed from the new Enable value.
            tab.Eval();
            Assert.True(widget("Mode").ListItems.Last().Visible);
            // Now accepted: Unit='10' stores 600 / 10 = 60 at offset 2, and because 600 > 500 the
            // action sets Mode to 1.
            widget("Delay").Value = 600;
            // The action on item 1 writes 1 to the byte at Param offset 0x20.
            widget("Mppm").Value = 1;
            // The text goes to LABEL at 0x10 as ASCII, and a length goes to LABEL_LEN at offset 8.
            widget("Label").Text = "ABC";

            Assert.Equal(new ulong[] { 1, 1, 60, 1, 4 }, new[] { rom(0), rom(1), rom(2), rom(0x20), rom(8) });
            Assert.Equal("ABC", new RomImageField(section, 0x10, 8).GetText(System.Text.Encoding.ASCII));
            // Only the first, refused write left a message.
            Assert.Single(model.Messages);
        }

        /// <summary>
        /// A text box with neither Default nor Bind keeps its own text; a boot firmware section
        /// must hold the version at 0xFA, which Text reads.
        /// </summary>
        [Fact]
        public void UnboundTextAndBootFirmwareVersion()
        {
            // Free has no Bind or Default, and Boot is a boot-type firmware widget.
            var xml = "<Form Version='1'><Tab Name='T'><Caption/><Description/><Category Name='C'><Caption/><Description/><Settings>" +
                "<TextEdit Name='Free' Save='false'><Caption/><Description/></TextEdit>" +
                "<FirmwareLoadWidget Name='Boot' Save='false' Type='Boot'><Caption/><Description/><ButtonText/></FirmwareLoadWidget>" +
                "</Settings></Category></Tab></Form>";
            // The section backs no field here; it only satisfies Load.
            var widgets = Load(xml, new RomImageSection(0, 0x40), out _);
            var text = (IWidgetOnGrid)widgets["Free"];
            text.Text = "free";
            Assert.Equal("free", text.Text);

            var boot = (FirmwareLoadWidget)widgets["Boot"];
            // Evaluates the section's Assert expression against the loaded widgets.
            var parser = new ExpressionParser(new ExpressionEnvironment(new RomImageFieldDictionary(), widgets));
            var section = new RomImageSection(0, 0x1000);
            section.Write(0xFA, 2, 0x12AB);
            boot.SetRomImageSectionClass(new RomImage.SectionClass { Section = section, Assert = new ExpressionHolder<bool>("true", parser) });
            // The two bytes at 0xFA, 0x12AB, read back as one hex digit per part: 1.2.A.B.
            Assert.Equal("1.2.A.B", boot.Text);
            // A section that starts at 0x100 does not contain address 0xFA, and it is refused.
            Assert.Throws<ArgumentException>(() => boot.SetRomImageSectionClass(new RomImage.SectionClass { Section = new RomImageSection(0x100, 0x1000) }));
        }

        /// <summary>
        /// Util.Add names a name registered twice, Util.Get a field that does not exist.
        /// </summary>
        [Theory]
        [InlineData("<Check Name='Param' Save='true'><Caption/><Description/></Check>", "'Param'")]
        [InlineData("<Check Name='X' Save='true'><Caption/><Description/><Bind><Value Field='NOPE'/></Bind></Check>", "'NOPE'")]
        public void WrongNameIsReported(string widget, string name)
        {
            // Wraps a single widget in the smallest form the cases need.
            var xml = "<Form Version='1'><Tab Name='T'><Caption/><Description/><Category Name='C'><Caption/><Description/>" +
                "<Settings>" + widget + "</Settings></Category></Tab></Form>";
            // Captures what Load throws. In the first case the widget's name collides with the
            // "Param" container; in the second it binds a field missing from Load's map.
            var ex = Record.Exception(() => Load(xml, new RomImageSection(0, 0x40), out _));
            Assert.Contains(name, ex.Message);
        }
    }
}
