/*
 * A text-entry grid widget defined by an XML element. The constructor reads the name, the captions
 * and the default, and registers the widget by name. Load then builds the expression-driven flags,
 * the field bindings, the actions, the assertions and the length limit. The text lives either in a
 * bound ROM image field, in a chosen encoding, or in a private string. Setting the text also
 * writes an optional size field and runs actions, then assertions. ReadOnly, Visible,
 * TextMaxLength, the Text setter, Eval and ClearModified all use objects that Load creates, so
 * Load must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ToolLib.Model;
using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;
using System.Xml;

namespace ToolLib.Model.Project.FormData
{
    public class TextEditBox : WidgetOnGridInternal, IPropertyContainer
    {
        /// <summary>
        /// Without a Restrict node, or without a Bytes/Max value, the limit is the size passed in.
        /// A Max value given in the XML replaces the size entirely, even when it is larger than the
        /// bound field.
        /// </summary>
        public class RestrictClass
        {
            public readonly int BytesMax;

            public RestrictClass(XmlNode restrict, int size)
            {
                if (restrict == null)
                {
                    BytesMax = Math.Min(int.MaxValue, size);
                    return;
                }

                var bytesMax = restrict.SelectSingleNode("Bytes")?.Attributes["Max"]?.Value;
                if (string.IsNullOrEmpty(bytesMax))
                {
                    BytesMax = Math.Min(int.MaxValue, size);
                    return;
                }
                BytesMax = (int)Util.ToInt64(bytesMax);
            }
        }

        /// <summary>
        /// Names the ROM image fields that hold the text and, optionally, its length. When either
        /// child node is absent, that member stays null.
        /// </summary>
        public class BindClass
        {
            public class SizeClass
            {
                public enum CountTypeEnum { Bytes, Chars }

                public readonly RomImageField Field;
                public readonly CountTypeEnum CountType;

                /// <summary>
                /// The Field and Count attributes are both required. Count is matched
                /// case-sensitively, so "Bytes" throws ArgumentException just as an unknown word
                /// does.
                /// </summary>
                public SizeClass(XmlNode size, RomImageFieldDictionary fieldDictionary)
                {
                    Field = Util.Get<string, RomImageField>(fieldDictionary, size.Attributes["Field"].Value);
                    switch (size.Attributes["Count"].Value)
                    {
                        case "bytes":
                            CountType = CountTypeEnum.Bytes;
                            break;

                        case "chars":
                            CountType = CountTypeEnum.Chars;
                            break;

                        default:
                            throw new ArgumentException("Unknown size type detected.");
                    }
                }
            }

            public class TextClass
            {
                public readonly RomImageField Field;
                public readonly Encoding Encoding;

                /// <summary>
                /// A missing or empty Encoding attribute means UTF-16 little-endian
                /// (Encoding.Unicode). Only the listed spellings are accepted, so "Utf8" throws
                /// ArgumentException.
                /// </summary>
                public TextClass(XmlNode text, RomImageFieldDictionary fieldDictionary)
                {
                    Field = Util.Get<string, RomImageField>(fieldDictionary, text.Attributes["Field"].Value);
                    var encoding = text.Attributes["Encoding"]?.Value;
                    switch (encoding)
                    {
                        case null:
                        case "":
                        case "utf16":
                        case "UTF16":
                            Encoding = Encoding.Unicode;
                            break;

                        case "utf8":
                        case "UTF8":
                            Encoding = Encoding.UTF8;
                            break;

                        case "ascii":
                        case "ASCII":
                            Encoding = Encoding.ASCII;
                            break;

                        default:
                            throw new ArgumentException("Unknown encoding detected.");
                    }
                }
            }

            public readonly SizeClass Size;
            public readonly TextClass Text;

            public BindClass(XmlNode bind, RomImageFieldDictionary fieldDictionary)
            {
                var size = bind.SelectSingleNode("Size");
                var text = bind.SelectSingleNode("Text");
                if (size == null)
                    Size = null;
                else
                    Size = new SizeClass(size, fieldDictionary);

                if (text == null)
                    Text = null;
                else
                    Text = new TextClass(text, fieldDictionary);
            }

        }

        /// <summary>
        /// The FromField text defaults to empty when its node is absent. ToField is parsed like a
        /// Bind node, or is null when absent.
        /// </summary>
        public class BindEachClass
        {
            private readonly MixedStringProperty fromField;
            public readonly BindClass ToField;

            public BindEachClass(XmlNode bindEach, RomImageFieldDictionary fieldDictionary)
            {
                var from = bindEach.SelectSingleNode("FromField");
                if (from == null)
                    fromField = new MixedStringProperty(string.Empty);
                else
                    fromField = new MixedStringProperty(from);
                var to = bindEach.SelectSingleNode("ToField");
                if (to == null)
                    ToField = null;
                else
                    ToField = new BindClass(to, fieldDictionary);
            }

            public string FromField { get { return fromField.Text; } }
        }

        /// <summary>
        /// Kept from the constructor so that Load can read the rest of the definition later.
        /// </summary>
        private XmlNode Element;
        private string name;

        /// <summary>
        /// These three are created in Load and are null until then.
        /// </summary>
        private ExpressionalProperty<bool> readOnly;
        private ExpressionalProperty<bool> visible;
        private ExpressionalProperty<bool> detail;

        /// <summary>
        /// Save is a required attribute: when it is missing, the constructor throws as it reads the
        /// attribute's Value.
        /// </summary>
        public readonly bool Save;
        private readonly MixedStringProperty caption;
        private readonly MixedStringProperty unitText;
        private readonly MixedStringProperty description;
        /// <summary>
        /// Null when there is no Default node. Load uses this null to decide to read the text from
        /// the bound field instead.
        /// </summary>
        private readonly MixedStringProperty default_;

        public BindClass Bind;
        public BindEachClass BindEach;

        public MultiActionsHolder Actions;
        public MultiAssertionsHolder Assertions;

        /// <summary>
        /// Set by text changes and by Eval when a caption or flag changes. Only ClearModified
        /// resets it.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Holds the text only when there is no bound text field; the Text getter ignores it
        /// otherwise.
        /// </summary>
        private string Text_;

        public TextEditBox(XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers)
        {
            name = element.Attributes["Name"].Value;

            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));

            Save = Util.ToBoolean(element.Attributes["Save"].Value);

            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            var unitTextNode = element.SelectSingleNode("UnitText");
            if (unitTextNode == null)
                unitText = new MixedStringProperty(string.Empty);
            else
                unitText = new MixedStringProperty(unitTextNode);
            description = new MixedStringProperty(element.SelectSingleNode("Description"));
            var defNode = element.SelectSingleNode("Default");
            if (defNode == null)
                default_ = null;
            else
                default_ = new MixedStringProperty(defNode);

            // Only widgets with a non-empty Name are added to the property-container registry, so
            // unnamed widgets cannot be found by name.
            if(!string.IsNullOrEmpty(name))
                Util.Add<string, IPropertyContainer>(propertyContainers, name, this);

            Element = element;
        }

        public override void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            // Each attribute node is handed to the expression, which parses the node's text. The
            // second argument is the value reported until the first Eval, so a widget is writable
            // and visible before Eval runs.
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

            var bind = Element.SelectSingleNode("Bind");
            var bindEach = Element.SelectSingleNode("BindEach");

            // Bind takes precedence, and BindEach is used only when there is no Bind node. With
            // neither node, both members keep their previous values, which are null on the first
            // load.
            if (bind != null)
            {
                Bind = new BindClass(bind, fieldDictionary);
                BindEach = null;
            }
            else if (bindEach != null)
            {
                Bind = null;
                BindEach = new BindEachClass(bindEach, fieldDictionary);
            }

            var actions = Element?.SelectSingleNode("Actions");
            if (actions != null) {
                Actions = new MultiActionsHolder(actions, parser);
            }
            else {
                Actions = null;
            }

            var assertions = Element.SelectSingleNode("Assertions");
            if (assertions != null) {
                Assertions = new MultiAssertionsHolder(assertions, parser);
            }
            else {
                Assertions = null;
            }

            // Without a Default the text is read from the bound field; with neither a Default nor
            // a text field, nothing is read and the limit is the one a Default without a field gets.
            if (Default == null)
            {
                if (Bind?.Text != null)
                {
                    // The limit is the field's bit width rounded up to whole bytes. For example, a
                    // bit width of 100 gives (100 + 7) / 8 = 13.
                    Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), (int)(Bind.Text.Field.bitwidth + 7) / 8);
                    // This assignment goes through the setter, which writes back only if the text
                    // differs after being cut to TextMaxLength - 1 characters. So an over-long
                    // field value is shortened and marks the widget modified.
                    Text = Bind.Text.Field.GetText(Bind.Text.Encoding);
                    return;
                }
                if (BindEach?.ToField?.Text != null)
                {
                    Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), (int)(BindEach.ToField.Text.Field.bitwidth + 7) / 8);
                    // Here Bind is null, so the setter stores the text in Text_. Because Text_
                    // starts as null, the first load always counts as a change: it sets modified
                    // and runs actions and assertions.
                    Text = BindEach.ToField.Text.Field.GetText(BindEach.ToField.Text.Encoding);
                    return;
                }
                // Text is not assigned on this path, so it stays null until something sets it.
                Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), int.MaxValue);
            }
            else
            {
                if(Bind?.Text != null)
                    Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), (int)(Bind.Text.Field.bitwidth + 7) / 8);
                else if (BindEach?.ToField?.Text != null)
                    Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), (int)(BindEach.ToField.Text.Field.bitwidth + 7) / 8);
                else
                {
                    Restrict = new RestrictClass(Element.SelectSingleNode("Restrict"), int.MaxValue); 
                }
                // The default also goes through the setter. With a bound text field it is written
                // into the field and, if it differs from the field's text, it marks the widget
                // modified and runs actions and assertions.
                Text = Default;
            }
        }

        public override string Name
        {
            get { return name; }
        }

        [Expression("ReadOnly")]
        public override bool ReadOnly
        {
            get { return readOnly.Value; }
        }

        [Expression("Visible")]
        public override bool Visible
        {
            // Visible needs both the Visible and Detail flags to be true. Select below uses only
            // the Visible flag, so a widget hidden by Detail alone still reports Select as true.
            get { return visible.Value && detail.Value; }
        }

        public override bool Select { get { return visible.Value; } }

        [Expression("Caption")]
        public override string Caption
        {
            get { return caption.Text; }
        }

        public override string UnitText
        {
            get { return unitText.Text; }
        }

        public override string Description
        {
            get { return description.Text; }
        }

        public string Default
        {
            get { return default_?.Text; }
        }

        public RestrictClass Restrict { get; private set; }

        public override bool Modified
        {
            get { return modified; }
        }

        /// <summary>
        /// Also clears the three expression flags, whose change marks otherwise stay set, so that a
        /// later Eval reports only changes made after this call.
        /// </summary>
        public override void ClearModified()
        {
            modified = false;

            List<ExpressionalProperty<bool>> boolProps = new List<ExpressionalProperty<bool>>();
            boolProps.Add(readOnly);
            boolProps.Add(visible);
            boolProps.Add(detail);

            foreach (var boolProp in boolProps) { boolProp.ClearModified(); }
        }

        public override WidgetTypeOnGrid WidgetType
        {
            get { return WidgetTypeOnGrid.TextEditBox; }
        }

        [Expression("Text")]
        public override string Text
        {
            get
            {
                // With a bound text field, the text is read from the field on every get, so writes
                // made to that field elsewhere show up at once.
                if (Bind?.Text != null)
                    return Bind.Text.Field.GetText(Bind.Text.Encoding);
                return Text_;
            }
            set
            {
                var v = value ?? string.Empty;
                // One place is held back, so the text keeps at most TextMaxLength - 1 characters.
                // For example, a limit of 13 keeps 12 characters. The count is in string
                // characters, not encoded bytes.
                if(v.Length + 1 > TextMaxLength)
                {
                    v = v.Substring(0, TextMaxLength - 1);
                }
                if (Bind?.Text == null)
                {
                    if (Text_ != v)
                    {
                        modified = true;
                        Text_ = v;
                        // The size field gets the length plus one, or 0 for empty text; for
                        // example, "abc" writes 4.
                        if(Bind?.Size != null)
                            Bind.Size.Field.Value = (v.Length == 0) ? 0 : v.Length + 1;

                        // Actions run before assertions, and both run only after the new text and
                        // size are stored.
                        Actions?.Run();
                        Assertions?.Run();
                    }
                }
                else
                {
                    // A change is detected by reading the field back in its encoding, so when the
                    // text is unchanged nothing is written and no actions run.
                    if (Bind.Text.Field.GetText(Bind.Text.Encoding) != v)
                    {
                        modified = true;
                        Bind.Text.Field.SetText(v, Bind.Text.Encoding);
                        if (Bind?.Size != null)
                            Bind.Size.Field.Value = (v.Length == 0) ? 0 :v.Length + 1;

                        Actions?.Run();
                        Assertions?.Run();
                    }
                }
            }
        }

        /// <summary>
        /// Throws a NullReferenceException before Load has run, because Restrict is created in
        /// Load.
        /// </summary>
        public override int TextMaxLength { get { return Restrict.BytesMax; } }

        /// <summary>
        /// Captures each caption's text before Update and compares it afterwards to detect changes.
        /// The Default text is not in the list, so it is not refreshed here.
        /// </summary>
        public override void Eval()
        {
            List<MixedStringProperty> mixStr = new List<MixedStringProperty>();
            mixStr.Add(caption);
            mixStr.Add(unitText);
            mixStr.Add(description);

            foreach(var m in mixStr)
            {
                string v = m.Text;
                m.Update();
                if (v != m.Text) { modified = true; }
            }

            List<ExpressionalProperty<bool>> boolProps = new List<ExpressionalProperty<bool>>();
            boolProps.Add(readOnly);
            boolProps.Add(visible);
            boolProps.Add(detail);

            // Each flag's Modified stays set until ClearModified, so a flag that changed in an
            // earlier Eval keeps setting modified on every later Eval until it is cleared.
            foreach(var boolProp in boolProps) { boolProp.Update(); if (boolProp.Modified) { modified = true; } }

        }
    }
}
