/*
 * Defines a grid drop-down list widget whose selected value is kept in a ROM image field and whose
 * choices come from Items/Item XML elements. The constructor reads only the static parts (name,
 * caption, unit text, description, Save) and registers the widget under its name. Load must run
 * next: it builds the expression-driven flags, the bound field, actions, assertions and items, and
 * applies any Default. Writes through Value or ValueWithoutActions check assertions before storing
 * into the bound field, and Value also runs actions afterwards. Eval re-evaluates texts and flags
 * and raises the modified flag, which ClearModified resets.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData
{
    public class DropListBox : WidgetOnGridInternal, IPropertyContainer
    {
        /// <summary>
        /// Kept from the constructor so Load can read the remaining attributes and child elements
        /// later.
        /// </summary>
        private XmlNode Element;
        private string name;
        private ExpressionalProperty<bool> readOnly;
        private ExpressionalProperty<bool> visible;
        private ExpressionalProperty<bool> detail;
        public readonly bool Save;
        readonly private MixedStringProperty caption;
        readonly private MixedStringProperty unitText;
        readonly private MixedStringProperty description;

        public BindClass Bind;
        public MultiActionsHolder Actions;
        public MultiAssertionsHolder Assertions;

        /// <summary>
        /// Filled by Load with unique Values, which lets SelectedListItem and the setters stop at
        /// the first match.
        /// </summary>
        public IEnumerable<ItemClass> Items;

        public DropListBox(XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers)
        {
            // The Name and Save attributes must exist; a missing one throws NullReferenceException
            // here.
            name = element.Attributes["Name"].Value;
            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            Save = Util.ToBoolean(element.Attributes["Save"].Value);

            var unitTextElement = element.SelectSingleNode("UnitText");
            if (unitTextElement == null)
            {
                // With no UnitText element the unit text is an empty string.
                unitText = new MixedStringProperty("");
            }
            else
            {
                unitText = new MixedStringProperty(unitTextElement);
            }

            description = new MixedStringProperty(element.SelectSingleNode("Description"));
            // Only a non-empty name is added to propertyContainers; otherwise the widget stays
            // unregistered.
            if (!string.IsNullOrEmpty(name)) Util.Add(propertyContainers, name, this);
            Element = element;
        }

        /// <summary>
        /// Set by the setters and by Eval, reset by ClearModified, and reported through Modified.
        /// </summary>
        private bool modified = false;

        public override void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            // These are built here rather than in the constructor because they need the parser;
            // Eval and ClearModified use them, so Load must come first.
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

            if (Element.Attributes["Default"] != null)
            {
                // The Default attribute's text is evaluated once here, and only the resulting
                // number is kept.
                ExpressionalProperty<long> Default = new ExpressionalProperty<long>(Element.Attributes["Default"].Value, 0, parser);
                Default.Update();
                this.Default = Default.Value;
            }

            {
                // A missing Bind element still yields a BindClass, which then holds its own field.
                var bind = Element.SelectSingleNode("Bind");
                Bind = new BindClass(bind, fieldDictionary);
            }



            if (Element.SelectSingleNode("Actions") != null)
            {
                Actions = new MultiActionsHolder(Element.SelectSingleNode("Actions"), parser);
            }
            else
            {
                Actions = null;
            }

            if (Element.SelectSingleNode("Assertions") != null)
            {
                Assertions = new MultiAssertionsHolder(Element.SelectSingleNode("Assertions"), parser);
            }
            else
            {
                Assertions = null;
            }


            {
                // Each new item is compared with all earlier ones, so a repeated Value stops Load
                // with an exception; for example, values 0, 1, 1 fail on the third item.
                var __items = new List<ItemClass>();
                foreach (XmlNode item in Element.SelectNodes("Items/Item"))
                {
                    var _item = new ItemClass(item, parser);
                    if (__items.Count != 0)
                    {
                        for (int i = 0; i < __items.Count; i++)
                        {
                            if (__items[i].Value == _item.Value)
                            {
                                throw new Exception("Items/Item/Value is duplicated in DropList(Name='" + Name + "').");
                            }
                        }
                    }
                    __items.Add(_item);
                }
                this.Items = __items;
            }

            {
                long item;
                try
                {
                    // The starting value is Default when one is given, else the field's current
                    // value. A null Bind.Field makes this throw, and the exception is rethrown
                    // with a message pointing at the XML.
                    item = Default ?? Bind.Field.Value;
                }
                catch (NullReferenceException)
                {
                    throw new NullReferenceException("Default attribute or Bind element is incorrect.");
                }

                // Only a given Default is written to the field, directly and without assertions or
                // actions; without one the field keeps its value.
                if (Default != null) Bind.Field.Value = item;
            }



            // Runs last so that the state produced by loading counts as unmodified.
            ClearModified();
        }

        public override string Name { get { return name; } }

        [Expression("ReadOnly")]
        public override bool ReadOnly { get { return readOnly.Value; } }
        /// <summary>
        /// The widget is shown only when both Visible and Detail are true, while Select follows
        /// Visible alone.
        /// </summary>
        [Expression("Visible")]
        public override bool Visible { get { return visible.Value && detail.Value; } }
        public override bool Select { get { return visible.Value; } }


        /// <summary>
        /// Null when there is no Default attribute; only Load sets it.
        /// </summary>
        public long? Default { get; private set; }

        [Expression("Caption")]
        public override string Caption { get { return caption.Text; } }
        public override string UnitText { get { return unitText.Text; } }

        public override string Description { get { return description.Text; } }

        public override WidgetTypeOnGrid WidgetType { get { return WidgetTypeOnGrid.DropListBox; } }


        /// <summary>
        /// One choice: a fixed numeric Value, a display text, a Visible expression, and optional
        /// assertions and actions that apply only when this choice is picked.
        /// </summary>
        public class ItemClass : IWidgetDropListItem
        {
            readonly public long Value;
            private ExpressionalProperty<bool> visible;
            readonly public MixedStringProperty text;
            readonly public MultiActionsHolder Actions;
            readonly public MultiAssertionsHolder Assertions;

            public ItemClass(XmlNode item, ExpressionParser parser)
            {
                Value = Util.ToInt64(item.Attributes["Value"].Value);
                visible = new ExpressionalProperty<bool>(item.Attributes["Visible"], true, parser);
                text = new MixedStringProperty(item.SelectSingleNode("Text"));

                // Actions and Assertions stay null when their elements are absent; the widget's
                // setters check for null before running them.
                if (item.SelectSingleNode("Actions") != null)
                {
                    Actions = new MultiActionsHolder(item.SelectSingleNode("Actions"), parser);
                }

                if (item.SelectSingleNode("Assertions") != null)
                {
                    Assertions = new MultiAssertionsHolder(item.SelectSingleNode("Assertions"), parser);
                }
            }


            /// <summary>
            /// Only the Visible expression is re-evaluated; the text is not updated here.
            /// </summary>
            public void Update()
            {
                visible.Update();
            }

            public void ClearModified() { visible.ClearModified(); }
            public bool Modified => visible.Modified;

            public string Text  { get { return text.Text; } }

            [Expression("Visible")]
            public bool Visible { get { return visible.Value; } }
        }

        public override IEnumerable<IWidgetDropListItem> ListItems => Items;

        public override IWidgetDropListItem SelectedListItem
        {
            get
            {
                // Scans Items for the one whose Value equals the field's value, and returns null
                // when the field holds a value that no item has.
                foreach (var item in Items)
                {
                    if (Bind.Field.Value == item.Value)
                    {
                        return item;
                    }
                }
                return null;
            }
            set
            {
                // The cast requires an ItemClass of this widget. The write goes through Value, so
                // assertions and actions run as for any other selection.
                Value = ((ItemClass)value).Value;
            }
        }

        [Expression("Value")]
        public override long Value
        {
            get { return Bind.Field.Value; }
            set
            {
                // Writing the current value does nothing: no assertions run, no actions run, and
                // modified is not touched.
                if (Bind.Field.Value != value)
                {
                    // Set before the checks, so a selection rejected by an assertion still marks
                    // the widget modified.
                    modified = true;
                    foreach (var item in Items)
                    {
                        if (item.Value == value)
                        {
                            // Widget assertions run before the item's own; if either fails, the
                            // field is left unchanged and every action is skipped.
                            if (Assertions != null && !Assertions.Run()) return;
                            if (item.Assertions != null && !item.Assertions.Run()) return;
                            // The field is written before the actions run, so the actions see the
                            // new value; widget actions come before item actions.
                            Bind.Field.Value = value;
                            if (Actions != null) Actions.Run();
                            if (item.Actions != null) item.Actions.Run();
                            return;
                        }
                    }
                    // Reached only for a value that no item carries, for example 5 when the items
                    // are 0, 1 and 2.
                    throw new ArgumentException("Wrong choice selected.");
                }
            }
        }

        [Expression("ValueWithoutActions")]
        public override long ValueWithoutActions
        {
            get { return Value; }
            set
            {
                // Same checks and write as the Value setter, but no actions run.
                if (Bind.Field.Value != value)
                {
                    modified = true;
                    foreach (var item in Items)
                    {
                        if (item.Value == value)
                        {
                            if (Assertions != null && !Assertions.Run()) return;
                            if (item.Assertions != null && !item.Assertions.Run()) return;
                            Bind.Field.Value = value;
                            return;
                        }
                    }
                    throw new ArgumentException("Wrong choice selected.");
                }
            }
        }

        public class BindClass
        {
            public readonly RomImageField Field;

            public BindClass(XmlNode bind, RomImageFieldDictionary fieldDictionary)
            {
                if (bind != null)
                {
                    string id = string.Empty;

                    {
                        var valueElement = bind.SelectSingleNode("Value");
                        // The bound field is named by the Field attribute of the Value child
                        // element.
                        id = valueElement.Attributes["Field"].Value;
                    }
                    Field = Util.Get(fieldDictionary, id);
                }
                else
                {
                    // Without a Bind element the widget gets a new field that is not taken from
                    // fieldDictionary.
                    Field = new RomImageField(new RomImageSection(0, 8), 0, 8);
                }
            }
        }

        public override bool Modified => modified;

        public override void ClearModified()
        {
            // Resets this widget's flag and the modified flags of its three expressions and every
            // item. The caption, unit text and description have no flag, because Eval compares
            // their text instead.
            modified = false;

            var exprs = new List<ExpressionalProperty<bool>>();
            exprs.Add(readOnly);
            exprs.Add(visible);
            exprs.Add(detail);
            foreach (var expr in exprs) expr.ClearModified();

            foreach (var item in Items) item.ClearModified();
        }

        public override void Eval()
        {
            // Each text is compared before and after Update, so only a real change in text sets
            // modified.
            var mixedStrings = new List<MixedStringProperty>();
            mixedStrings.Add(caption);
            mixedStrings.Add(unitText);
            mixedStrings.Add(description);
            foreach (var m in mixedStrings)
            {
                var old = m.Text;
                m.Update();
                if (old != m.Text) modified = true;
            }

            var exprs = new List<ExpressionalProperty<bool>>();
            exprs.Add(readOnly);
            exprs.Add(visible);
            exprs.Add(detail);
            foreach (var expr in exprs)
            {
                expr.Update();
                // Expressions and items report change through their own Modified flags, which
                // ClearModified resets.
                if (expr.Modified) modified = true;
            }

            foreach (var item in Items)
            {
                item.Update();
                if (item.Modified) modified = true;
            }
        }
    }
}
