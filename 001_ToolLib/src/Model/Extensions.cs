/*
 * Extension helpers for XML: select a node's child elements, and save a document through a string
 * writer whose text SeparateXmlAllNullTag rewrites before it is written out.
 */
using System.IO;
using System.Xml;

namespace ToolLib.Model
{
    public static class Extensions
    {
        public static XmlNodeList ElementNodes(this XmlNode node) => node.SelectNodes("./*");

        public static void SaveSeparateTags(this XmlDocument document, TextWriter outStream)
        {
            var sw = new ToolLib.Model.Project.Util.Utf8StringWriter();
            document.Save(sw);
            var value = ToolLib.Model.Project.Util.SeparateXmlAllNullTag(sw.ToString());
            outStream.Write(value);
        }
    }
}
