/*
 * Represents a tab that groups categories and forwards loading, evaluation and modified-state
 * handling to each of them. The constructor reads the name, caption and description and registers
 * the tab by name. Load then loads every category and builds the Visible expression. Eval updates
 * the categories before the tab's own visibility.
 */
using System.Collections.Generic;
using System.Xml;
using ToolLib.Model.Expression;

namespace ToolLib.Model.Project.FormData
{
    public class Tab : ToolLib.Model.Expression.ExpressionParser.IPropertyContainer, ITabInternal, ITab
    {
        XmlNode Element;

        public readonly string Name;

        public string Caption { get; }
        ExpressionalProperty<bool> visible;
        public bool Visible
        {
            get
            {
                return visible.Value;
            }
        }

        /// <summary>
        /// Replaces the Visible expression with a constant false one; a later Load rebuilds it from
        /// the XML attribute.
        /// </summary>
        public void ClearVisible(ExpressionParser parser)
        {
            visible = new ExpressionalProperty<bool>("false", false, parser);
        }

        public string Description { get; }

        readonly CategoryHolder categoryHolder;
        public IEnumerable<ICategory> Categories
        {
            get
            {
                return categoryHolder.Categories;
            }
        }

        /// <summary>
        /// True as soon as any category reports a modified descendant; a tab with no categories
        /// gives false.
        /// </summary>
        public bool ModifiedDecsendant
        {
            get
            {
                foreach (var category in categoryHolder.Categories)
                {
                    if (category.ModifiedDescendant) {
                        return true;
                    }
                }
                return false;
            }
        }

        public void ClearAllModified()
        {
            foreach (var category in categoryHolder.Categories)
            {
                category.ClearAllModified();
            }
        }


        /// <summary>
        /// visible must already exist, so Load has to run before Eval.
        /// </summary>
        public void Eval()
        {
            foreach (var category in categoryHolder.Categories)
            {
                category.Eval();
            }

            visible.Update();
        }

        public void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            foreach (var category in categoryHolder.Categories)
            {
                category.Load(fieldDictionary, propertyContainers, parser); 
            }

            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
        }

        public Tab(XmlNode element, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers)
        {
            this.Name = element.Attributes["Name"].Value;
            // Caption and Description nodes are required; their inner text is read once and does
            // not change.
            this.Caption = element.SelectSingleNode("Caption").InnerText;
            this.Description = element.SelectSingleNode("Description").InnerText;
            this.categoryHolder = new CategoryHolder(element, propertyContainers);

            // Unnamed tabs are not registered.
            if (!string.IsNullOrEmpty(this.Name))
            {
                Util.Add(propertyContainers, this.Name, this);
            }

            Element = element;
        }
    }
}
