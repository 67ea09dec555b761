/*
 * Checks that XmlLoaderCore.Load, from a file path or a TextReader, expands include elements
 * before validating against the chosen schema and refuses invalid documents, and that
 * SaveSeparateTags writes every empty element as a start and end tag.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using ToolLib.Model;
using Xunit;

namespace Tests
{
    public class XmlLoaderTests
    {
        [Fact]
        public void IncludeIsExpandedThenValidated()
        {
            var tabs = TestFiles.Write("tabs.xml",
                "<Tabs><Tab Name='A'><Caption>a</Caption><Description>d</Description></Tab>" +
                "<Tab Name='B'><Caption>b</Caption><Description>d</Description></Tab></Tabs>");
            // The form is written in the directory of tabs.xml, so the relative href resolves next
            // to the including file; the xpath picks both Tab elements, which take the include
            // element's place.
            var form = TestFiles.Write("form.xml",
                "<Form Version='1' xmlns:xi='http://www.elmerex.com/PDC_IMGGEN/XInclude'>" +
                "<xi:include parse='xml' href='tabs.xml' xpath='/Tabs/Tab'/></Form>", Path.GetDirectoryName(tabs));

            var root = XmlLoaderCore.Load(form, SchemaType.Form).DocumentElement;

            Assert.Equal(new[] { "A", "B" }, root.ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
            // The schema's default is filled in, so readers may take Visible for granted.
            Assert.Equal("true", root.SelectSingleNode("Tab/@Visible").Value);
        }

        [Fact]
        public void IncludeLoadsFromATextReader()
        {
            var tabs = TestFiles.Write("tabs.xml", "<Tabs><Tab Name='A'><Caption>a</Caption><Description>d</Description></Tab></Tabs>");
            // A TextReader gives no file location to resolve against, so the href here is the full
            // path that TestFiles.Write returned.
            var form = "<Form Version='1' xmlns:xi='http://www.elmerex.com/PDC_IMGGEN/XInclude'>" +
                "<xi:include parse='xml' href='" + tabs + "' xpath='/Tabs/Tab'/></Form>";

            var root = XmlLoaderCore.Load(new StringReader(form), SchemaType.Form).DocumentElement;

            Assert.Equal("A", root.SelectSingleNode("Tab/@Name").Value);
        }

        [Theory]
        [InlineData(SchemaType.Form, "<Form/>")]
        [InlineData(SchemaType.Form, "<Form Version='1'><Tab Name='T'><Caption/><Description/>" +
            "<Category Name='C'><Caption/><Description/></Category></Tab></Form>")]
        [InlineData(SchemaType.Form, "<Form Version='1'><Tab Name='T'><Caption/><Description/>" +
            "<Category Name='C'><Caption/><Description/><Settings><Slider Name=''/></Settings></Category></Tab></Form>")]
        [InlineData(SchemaType.DeviceList, "<DeviceList><Nodes/><ProductFamilies>" +
            "<ProductFamily ID='F' Visible='yes'/></ProductFamilies></DeviceList>")]
        public void InvalidDocumentIsRefused(SchemaType type, string xml)
        {
            // Each document breaks the schema, the last by using yes, which is not an XML Schema
            // boolean; Load throws rather than returning a document.
            Assert.Throws<XmlSchemaValidationException>(() => XmlLoaderCore.Load(new StringReader(xml), type));
        }

        [Fact]
        public void SaveSeparateTagsWritesEmptyElementsOpenAndClosed()
        {
            var document = new XmlDocument();
            document.LoadXml("<A><!-- <keep/> --><B x=\"1\" /><C/></A>");
            var writer = new StringWriter();

            document.SaveSeparateTags(writer);

            // The comment keeps its text untouched, attributes stay, indentation is two spaces and
            // the declaration names utf-8; line endings are normalized so the comparison does not
            // depend on the platform.
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<A>\n  <!-- <keep/> -->\n  <B x=\"1\"></B>\n  <C></C>\n</A>",
                writer.ToString().Replace("\r\n", "\n"));
        }
    }
}
