/*
 * Builds a form's tabs from its XML root and records the root's Version attribute. The constructor
 * only creates the Tab objects; Load then binds every tab to the ROM image fields, property
 * containers and expression parser. AllWidgetsOnGrid flattens the widgets of every category in
 * every tab into one list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ToolLib.Model.Expression;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Model.Project
{
    public class FormInfoCore
    {
        public UInt32 Version;
        public IEnumerable<ITabInternal> Tabs;


        public FormInfoCore(XmlNode root, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers)
        {
            Version = Util.ToUInt32(root.Attributes["Version"].Value);

            var tabs = new List<ITabInternal>();
            foreach (XmlNode tabXML in   root.SelectNodes("Tab")) {
                tabs.Add(new Tab(tabXML, propertyContainers));
            }
            this.Tabs = tabs;
        }
        public void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            foreach (var t in Tabs)
            {
                t.Load(fieldDictionary, propertyContainers, parser);
            }
        }
        /// <summary>
        /// Builds a new list on each read. Within each top-level category, widgets of nested
        /// categories come before that category's own widgets, found recursively by
        /// AllWidgetsOnGridOnTab.
        /// </summary>
        public IEnumerable<IWidgetOnGrid> AllWidgetsOnGrid
        {
            get
            {
                var widgets = new List<IWidgetOnGrid>();
                foreach (var tab in Tabs)
                {
                    foreach (var category in tab.Categories)
                    {
                        widgets.AddRange(AllWidgetsOnGridOnTab(category));
                    }
                }
                return widgets;
            }
        }
        private IEnumerable<IWidgetOnGrid> AllWidgetsOnGridOnTab(ICategory category)
        {
            var widgets = new List<IWidgetOnGrid>();
            foreach (var c in category.Categories)
            {
                widgets.AddRange(AllWidgetsOnGridOnTab(c));
            }
            widgets.AddRange(category.Widgets);
            return widgets;
        }
    }
}
