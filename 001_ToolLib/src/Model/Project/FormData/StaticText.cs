/*
 * Defines a static text widget on the grid that shows a caption, body text, unit text and
 * description, with expression-driven ReadOnly, Visible and Detail flags. The constructor reads
 * the text nodes and registers the widget by name. Load later builds the three flag expressions
 * from the stored XML node. Eval refreshes everything and raises a sticky modified flag that
 * ClearModified resets.
 */
using System;
using System.Collections.Generic;
using ToolLib.Model.Expression;
using System.Xml;

namespace ToolLib.Model.Project.FormData
{
    public class StaticText : WidgetOnGridInternal, ToolLib.Model.Expression.ExpressionParser.IPropertyContainer
    {
        /// <summary>
        /// Kept by the constructor so Load can read the flag attributes.
        /// </summary>
        XmlNode Element;

        string name;
        public override string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// The flag expressions stay null until Load runs, so the flag getters must not be read
        /// before it.
        /// </summary>
        ExpressionalProperty<bool> readOnly;
        [Expression("ReadOnly")]
        public override bool ReadOnly
        {
            get
            {
                return readOnly.Value;
            }
        }

        ExpressionalProperty<bool> visible;
        [Expression("Visible")]
        public override bool Visible
        {
            get
            {
                // Visible needs both Visible and Detail to be true; Select below uses Visible
                // alone.
                return visible.Value && detail.Value;
            }
        }

        ExpressionalProperty<bool> detail;
        public override bool Select
        {
            get
            {
                return visible.Value;
            }
        }

        readonly MixedStringProperty caption;
        [Expression("Caption")]
        public override string Caption
        {
            get
            {
                return caption.Text;
            }
        }

        readonly MixedStringProperty text;
        public override string Text
        {
            get
            {
                return text.Text;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        readonly MixedStringProperty unitText;
        public override string UnitText
        {
            get
            {
                return unitText.Text;
            }
        }
        readonly MixedStringProperty description;
        public override string Description
        {
            get
            {
                return description.Text;
            }
        }

        public override WidgetTypeOnGrid WidgetType
        {
            get
            {
                return WidgetTypeOnGrid.StaticText;
            }
        }

        bool modified;
        public override bool Modified
        {
            get
            {
                return modified;
            }
        }

        /// <summary>
        /// Only the expression flags are cleared; Eval tracks the text properties by comparing
        /// their text.
        /// </summary>
        public override void ClearModified()
        {
            modified = false;
            {
                var exps = new List<ExpressionalProperty<bool>>();
                exps.Add(readOnly);
                exps.Add(visible);
                exps.Add(detail);
                foreach (var exp in exps)
                {
                    exp.ClearModified();
                }
            }
        }

        /// <summary>
        /// The flag rises when any of the four strings changes text or a flag expression reports
        /// Modified after Update, and stays set until ClearModified.
        /// </summary>
        public override void Eval()
        {
            {
                var mixedStrings = new List<MixedStringProperty>();
                mixedStrings.Add(caption);
                mixedStrings.Add(text);
                mixedStrings.Add(unitText);
                mixedStrings.Add(description);
                foreach (var mixedString in mixedStrings)
                {
                    var old = mixedString.Text;
                    mixedString.Update();
                    if (old != mixedString.Text)
                    {
                        modified = true;
                    }
                }
            }
            {
                var exps = new List<ExpressionalProperty<bool>>();
                exps.Add(readOnly);
                exps.Add(visible);
                exps.Add(detail);
                foreach (var exp in exps)
                {
                    exp.Update();
                    if (exp.Modified)
                    {
                        modified = true;
                    }
                }
            }
        }

        /// <summary>
        /// Name is read without a null check. Registration uses the Name property, and unnamed
        /// widgets are not registered.
        /// </summary>
        public StaticText(XmlNode element, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainer)
        {
            this.name = element.Attributes["Name"].Value;

            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            text = new MixedStringProperty(element.SelectSingleNode("Text"));
            {
                // A missing UnitText node gives empty unit text.
                var targetNode = element.SelectSingleNode("UnitText");
                if (targetNode == null)
                {
                    unitText = new MixedStringProperty(string.Empty);
                }
                else
                {
                    unitText = new MixedStringProperty(targetNode);
                }
            }
            description = new MixedStringProperty(element.SelectSingleNode("Description"));

            if (!string.IsNullOrEmpty(Name))
            {
                Util.Add(propertyContainer, Name, this);
            }
            this.Element = element;

        }

        /// <summary>
        /// Builds only the three flag expressions; an absent attribute is passed on as null, with
        /// false or true as the second argument.
        /// </summary>
        public override void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            //readOnly
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);

            //visible
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);

            //detail
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);
        }
    }
}
