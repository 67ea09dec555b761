/*
 * Loads an XML file or reader, splices in xi:include content, then validates the result against a
 * shared type-definition schema plus one schema chosen by SchemaType. Schemas are added before
 * loading and includes are expanded before validation, so included content must also satisfy the
 * schema. Validation errors abort loading by throwing the validation exception; warnings are
 * ignored.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace ToolLib.Model
{
    public class XmlLoaderCore
    {
        /// <summary>
        /// Maps each document kind to its schema text; both SchemaType overloads pair it with the
        /// common type-definition schema.
        /// </summary>
        public static readonly Dictionary<SchemaType, string> SchemaStr = new Dictionary<SchemaType, string>
        {
          { SchemaType.DeviceList, ToolLib.Properties.Resources.xsdDeviceList},
          { SchemaType.Form, ToolLib.Properties.Resources.xsdForm},
          { SchemaType.RomImage, ToolLib.Properties.Resources.xsdRomImage},
        };

        public static XmlDocument Load(string path, SchemaType type)
        {
            string[] XsdString = new[] { ToolLib.Properties.Resources.xsdTypeDefine, SchemaStr[type] };
            using (var reader = new StreamReader(path))
            {
                return Load(reader, path, XsdString);
            }
        }

        public static XmlDocument Load(TextReader xml, SchemaType type)
        {
            string[] XsdString = new[] { ToolLib.Properties.Resources.xsdTypeDefine, SchemaStr[type] };
            // There is no base path here, so a relative include resolves against the current
            // directory.
            return Load(xml, string.Empty, XsdString);
        }

        public static XmlDocument Load(TextReader xml, string basePath, string[] xsds)
        {

            var root = new XmlDocument();
            // With no resolver, external resources referenced by the document itself are not
            // fetched.
            root.XmlResolver = null;
            foreach (var xsdString in xsds)
            {
                using (var xsdReader = new StringReader(xsdString))
                {
                    root.Schemas.Add(XmlSchema.Read(xsdReader, new ValidationEventHandler(ErrorHandler)));
                }
            }
            root.Load(xml);
            ProcessInclude(root, basePath);
            root.Validate(new ValidationEventHandler(ErrorHandler));
            return root;
        }

        /// <summary>
        /// Replaces each include element whose parse attribute is xml with deep copies, in order,
        /// of the nodes its xpath selects from the referenced file, then removes the include;
        /// includes with any other parse value are left in place. href is taken relative to the
        /// directory of basePath when one is given, otherwise as it stands.
        /// </summary>
        private static void ProcessInclude(XmlDocument doc, string basePath)
        {
            var xmlnsManager = new XmlNamespaceManager(doc.NameTable);
            xmlnsManager.AddNamespace("xi", "http://www.elmerex.com/PDC_IMGGEN/XInclude");

            foreach (XmlNode node in doc.SelectNodes("//xi:include", xmlnsManager))
            {
                var parse = node.Attributes["parse"].Value;
                if (parse == "xml")
                {
                    var href = node.Attributes["href"].Value;
                    var xmlPath = string.IsNullOrEmpty(basePath) ? href : Path.Combine(Path.GetDirectoryName(basePath), href);
                    var includedXml = new XmlDocument();
                    includedXml.XmlResolver = null;
                    includedXml.Load(xmlPath);

                    var xpath = node.Attributes["xpath"].Value;
                    foreach (XmlNode n in includedXml.SelectNodes(xpath))
                    {
                        var imported = doc.ImportNode(n, true);
                        node.ParentNode.InsertBefore(imported, node);
                    }
                    node.ParentNode.RemoveChild(node);
                }
            }
        }

        private static void ErrorHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Error)
            {
                throw e.Exception;
            }
        }
    }
}
