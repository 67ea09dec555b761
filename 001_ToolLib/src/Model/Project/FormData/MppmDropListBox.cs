/*
 * Defines a grid drop-down list widget whose current value is not stored in a field but computed
 * on each read from the expression in its Value attribute. The constructor reads the static texts
 * and registers the widget by name. Load builds the flags, actions, assertions, the unique items
 * and the value expression. Choosing an item runs assertions and then actions without writing a
 * value itself, so the choice appears only through what the expression evaluates to afterwards;
 * ValueWithoutActions cannot be set. Eval and ClearModified track changes as in DropListBox.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData
{
    public class MppmDropListBox : WidgetOnGridInternal, IPropertyContainer
    {
        private XmlNode Element;
        private string name;
        private ExpressionalProperty<bool> readOnly;
        private ExpressionalProperty<bool> visible;
        private ExpressionalProperty<bool> detail;
        public readonly bool Save;
        /// <summary>
        /// Built in Load from the Value attribute and evaluated on every read of Value and
        /// SelectedListItem.
        /// </summary>
        private ExpressionHolder<long> value;
        readonly private MixedStringProperty caption;
        readonly private MixedStringProperty unitText;
        readonly private MixedStringProperty description;

        public MultiActionsHolder Actions;
        public MultiAssertionsHolder Assertions;

        /// <summary>
        /// One choice: a fixed Value, a display text, a Visible expression, and per-item assertions
        /// and actions that stay null when their elements are absent.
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
            /// Re-evaluates only the Visible expression.
            /// </summary>
            public void Update()
            {
                visible.Update();
            }

            public void ClearModified() { visible.ClearModified(); }
            public bool Modified => visible.Modified;

            public string Text { get { return text.Text; } }

            [Expression("Visible")]
            public bool Visible { get { return visible.Value; } }
        }

        /// <summary>
        /// Set in Load with unique Values, so SelectedListItem and the setter stop at the first
        /// match.
        /// </summary>
        public IEnumerable<ItemClass> Items;

        public MppmDropListBox(XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers)
        {
            // The Name and Save attributes must exist; UnitText may be absent and then becomes
            // empty text.
            name = element.Attributes["Name"].Value;
            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            Save = Util.ToBoolean(element.Attributes["Save"].Value);

            var unitTextElement = element.SelectSingleNode("UnitText");
            if (unitTextElement == null)
            {
                unitText = new MixedStringProperty("");
            }
            else
            {
                unitText = new MixedStringProperty(unitTextElement);
            }

            description = new MixedStringProperty(element.SelectSingleNode("Description"));
            // Only a non-empty name is registered in propertyContainers.
            if (!string.IsNullOrEmpty(name)) Util.Add(propertyContainers, name, this);
            Element = element;
        }

        public override void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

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
                var __items = new List<ItemClass>();
                // Each item is checked against all earlier ones, so a repeated Value such as 2, 3,
                // 2 throws on the third item.
                foreach (XmlNode item in Element.SelectNodes("Items/Item"))
                {
                    var _item = new ItemClass(item, parser);
                    if (__items.Count != 0)
                    {
                        for (int i = 0; i < __items.Count; i++)
                        {
                            if (__items[i].Value == _item.Value)
                            {
                                throw new Exception("Items/Item/Value is duplicated in DropList(Name='" + name + "').");
                            }
                        }
                    }
                    __items.Add(_item);
                }
                this.Items = __items;
            }

            // Parsed once and kept as an expression; a missing Value attribute throws
            // NullReferenceException here.
            value = new ExpressionHolder<long>(Element.Attributes["Value"].Value, parser);

            // Load ends by clearing the flags so the loaded state counts as unmodified.
            ClearModified();
        }

        public override string Name => name;

        [Expression("ReadOnly")]
        public override bool ReadOnly => readOnly.Value;

        [Expression("Visible")]
        public override bool Visible => visible.Value && detail.Value;
        public override bool Select => visible.Value;

        [Expression("Caption")]
        public override string Caption => caption.Text;
        public override string UnitText => unitText.Text;

        public override string Description => description.Text;

        public override WidgetTypeOnGrid WidgetType { get { return WidgetTypeOnGrid.MppmDropListBox; } }

        public override IEnumerable<IWidgetDropListItem> ListItems => Items;

        public override IWidgetDropListItem SelectedListItem
        {
            get
            {
                foreach (var item in Items)
                {
                    // The expression is evaluated again for each item compared; the result is null
                    // when it matches no item.
                    if (value.Eval() == item.Value)
                    {
                        return item;
                    }
                }
                return null;
            }
            set
            {
                // Requires an ItemClass of this widget; the call goes through Value, so assertions
                // and actions run.
                Value = ((ItemClass)value).Value;
            }
        }

        [Expression("Value")]
        public override long Value
        {
            get
            {
                return value.Eval();
            }
            set
            {
                // The current value is the expression's result, and choosing the value it already
                // gives does nothing.
                if (this.value.Eval() != value)
                {
                    // Marked modified before the assertions run, so a rejected choice still counts
                    // as a change.
                    modified = true;
                    foreach (var item in Items)
                    {
                        if (item.Value == value)
                        {
                            if (Assertions != null && !Assertions.Run()) return;
                            if (item.Assertions != null && !item.Assertions.Run()) return;
                            // Once the widget and item assertions pass, widget actions run before
                            // item actions. Nothing is written here, so any change in the value
                            // comes from these actions.
                            if (Actions != null) Actions.Run();
                            if (item.Actions != null) item.Actions.Run();
                            return;
                        }
                    }
                    // Thrown for a value that no item carries.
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
                // Always throws; only the Value setter accepts a selection.
                throw new NotSupportedException();
            }
        }

        bool modified = false;
        public override bool Modified => modified;

        public override void ClearModified()
        {
            // Clears the widget's flag, the three expression flags and each item's flag; the texts
            // are left for Eval to compare.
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
            // A text sets modified only if Update changes it; expressions and items report change
            // through their Modified flags, which ClearModified resets.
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
