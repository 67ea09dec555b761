/*
 * Defines a numeric edit widget that shows and edits a value held in a bound ROM image field, in
 * decimal or hex. Setup happens in two phases. The constructor reads fixed XML attributes and
 * registers the widget by name in the property container map. Load later builds the
 * expression-driven properties, the bind, the limits, actions and assertions, then writes any
 * Default into the field. Writes go through the Value setters, which check the range, run
 * assertions, clamp or round via SetValue, and may run actions, while Eval refreshes expressions
 * and texts and raises a sticky modified flag that ClearModified resets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolLib.Model.Expression;
using System.Xml;

namespace ToolLib.Model.Project.FormData
{
    public class NumEditBox : WidgetOnGridInternal, ToolLib.Model.Expression.ExpressionParser.IPropertyContainer
    {
        /// <summary>
        /// Kept by the constructor so Load can read the same XML node later; Load depends on it
        /// being set.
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
        /// The expression fields stay null until Load runs, so ReadOnly, Visible, Select, Min and
        /// Max must not be read before Load.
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
                // Shown only when both the Visible and Detail expressions are true, while Select
                // below looks at Visible alone.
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
        public enum Radix : int
        {
            dec, hex
        }
        /// <summary>
        /// Save, Base and Raw are fixed from attributes in the constructor. Raw means Value and the
        /// range checks use the field's stored units rather than field value times Bind.Unit.
        /// </summary>
        public readonly bool Save;
        public readonly Radix Base;
        public readonly bool Raw;
        /// <summary>
        /// Evaluated once in Load and never re-evaluated; null when the XML has no Default
        /// attribute.
        /// </summary>
        public long? Default;
        /// <summary>
        /// Min and Max are in scaled units (field value times Unit) even in Raw mode, where they
        /// are divided by Unit before being compared or stored.
        /// </summary>
        ExpressionalProperty<long> min;
        [Expression("Min")]
        public long Min
        {
            get
            {
                return min.Value;
            }
        }

        ExpressionalProperty<long> max;
        [Expression("Max")]
        public long Max
        {
            get
            {
                return max.Value;
            }
        }
        /// <summary>
        /// Rounding used by SetValue when a scaled value is not a multiple of Unit; stays Down
        /// unless the Round attribute says otherwise.
        /// </summary>
        readonly Rounds Round = Rounds.Down;
        enum Rounds
        {
            Down, Up, Special1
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
        readonly MixedStringProperty unitText;
        public override string UnitText
        {
            get
            {
                // In Raw mode the text shows the scaled value before the unit text, e.g. Unit 10,
                // field value 3 and unit text "ms" give "30ms".
                if (Raw)
                {
                    return string.Format("{0}{1}", Bind.Unit * Bind.Field.Value, unitText.Text);
                }
                else
                {
                    return unitText.Text;
                }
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
                // Any base other than dec selects the hex editor.
                if (Base != Radix.dec)
                {
                    return WidgetTypeOnGrid.HexNumEditBox;
                }
                return WidgetTypeOnGrid.DecNumEditBox;
            }
        }

        /// <summary>
        /// Links the widget to a ROM image field and a positive scale factor Unit; the shown value
        /// is field value times Unit unless Raw is set.
        /// </summary>
        public class BindClass
        {
            public readonly RomImageField Field;
            public readonly int Unit;
            public BindClass(XmlNode bind, RomImageFieldDictionary fieldDictionary)
            {
                if (bind != null)
                {
                    string bindFieldName = string.Empty;
                    // Any failure here is rethrown as one generic exception naming the field: a
                    // missing Value node or attribute, a failed lookup or parse, or a Unit of zero
                    // or less. bindFieldName stays empty if the failure comes before it is read.
                    try
                    {
                        bindFieldName = bind.SelectSingleNode("Value").Attributes["Field"].Value;
                        Field = Util.Get(fieldDictionary, bindFieldName);
                        Unit = (int)Util.ToInt64(bind.SelectSingleNode("Value").Attributes["Unit"].Value);
                        if (Unit <= 0)
                        {
                            throw new ArithmeticException();
                        }
                    }
                    catch (Exception)
                    {
                        throw new Exception("FieldName : \"" + bindFieldName + "\" is incorrect.\n" + "(NumEdit/Bind)");
                    }
                }
                else
                {
                    // Without a Bind node the widget gets its own RomImageField built here and
                    // Unit 1, so scaling leaves values unchanged.
                    Field = new RomImageField(new RomImageSection(0, 8), 0, 8);
                    Unit = 1;
                }
            }

        }

        public BindClass Bind;

        [Expression("Value")]
        public override long Value
        {
            get
            {
                // Raw returns the stored field value; otherwise it is scaled, e.g. field value 3
                // with Unit 10 reads as 30.
                if (Raw)
                {
                    return Bind.Field.Value;
                }
                else
                {
                    return Bind.Field.Value * Bind.Unit;
                }
            }
            set
            {
                // The old value is captured in field units, so the change test below compares
                // stored values.
                var oldValue = Bind.Field.Value;

                // In-range values must pass the assertions; only an explicit false from Run
                // aborts, and a null Assertions lets the write go ahead. Out-of-range values skip
                // the assertions, report the limits, and are then clamped by SetValue.
                if (CheckOutOfRangeError(value))
                {
                    if (Assertions?.Run() == false) { return; }
                    SetValue(value);
                }
                else
                {
                    OutOfRangeError(); SetValue(value);
                }

                // Actions run and the flag is raised only when the stored field really changed, so
                // writing the same value again triggers nothing.
                if (oldValue != Bind.Field.Value)
                {
                    modified = true;
                    Actions?.Run();
                }
            }
        }

        [Expression("ValueWithoutActions")]
        public override long ValueWithoutActions
        {
            get
            {
                return Value;
            }
            set
            {
                // Same flow as the Value setter, but no actions run. In the out-of-range branch
                // the flag depends only on SetValue, which sets it when it clamps.
                var oldValue = Bind.Field.Value;

                if (CheckOutOfRangeError(value))
                {
                    if (Assertions?.Run() == false) { return; }
                    SetValue(value);
                    if (oldValue != Bind.Field.Value)
                    {
                        modified = true;
                    }
                }
                else
                {
                    OutOfRangeError();
                    SetValue(value);
                }
            }
        }

        /// <summary>
        /// Returns true when the value lies within the limits and false when it is outside. In Raw
        /// mode the limits are first divided by Unit with truncating integer division, e.g. Min -5
        /// and Unit 2 give -2, and Max 25 and Unit 10 give 2.
        /// </summary>
        bool CheckOutOfRangeError(long value)
        {
            if (Raw)
            {
                var divMax = Max / Bind.Unit;
                var divMin = Min / Bind.Unit;
                if (value > divMax) { return false; }
                if (value < divMin) { return false; }
                return true;
            }
            else
            {
                if (value > Max) { return false; }
                if (value < Min) { return false; }
                return true;
            }

        }

        /// <summary>
        /// Stores a value into the bound field, clamping it to the limits and marking the widget
        /// modified whenever it clamps or rounds. Raw values are stored as given; scaled values are
        /// divided by Unit.
        /// </summary>
        void SetValue(long value)
        {
            if (Raw)
            {
                var divMax = Max / Bind.Unit;
                var divMin = Min / Bind.Unit;

                if (value > divMax)
                {
                    { Bind.Field.Value = divMax; modified = true; return; }
                }
                if (value < divMin)
                {
                    { Bind.Field.Value = divMin; modified = true; return; }
                }

                Bind.Field.Value = value;
            }
            else
            {
                // Out-of-range scaled values are clamped to Max / Unit or Min / Unit in field
                // units, e.g. Max 100 and Unit 30 store 3.
                if (value > Max)
                {
                    { Bind.Field.Value = Max / Bind.Unit; modified = true; return; }
                }
                if (value < Min)
                {
                    { Bind.Field.Value = Min / Bind.Unit; modified = true; return; }
                }

                // Values that are not a multiple of Unit need rounding. Modified is set afterwards
                // even if the stored field value ends up unchanged.
                if (value % Bind.Unit != 0)
                {
                    switch (Round)
                    {
                        case Rounds.Down:
                            // Integer division truncates toward zero, e.g. 7 / 4 stores 1 and -7 /
                            // 4 stores -1.
                            Bind.Field.Value = value / Bind.Unit;
                            break;
                        case Rounds.Up:
                            // Ceiling division is done in unsigned arithmetic. For example, value
                            // 10 and Unit 4 give 13 / 4 = 3; if 3 * 4 = 12 exceeds a Max of 11, it
                            // steps back to 2.
                            Bind.Field.Value = (long)((ulong)(value + Bind.Unit - 1) / (ulong)Bind.Unit);
                            if ((ulong)(Bind.Field.Value * Bind.Unit) > (ulong)Max)
                            {
                                Bind.Field.Value -= 1;
                            }
                            break;
                        case Rounds.Special1:
                            // Non-multiples below one Unit, negatives included, are raised to one
                            // Unit and so store 1. For example, with Unit 4, value 3 stores 1 and
                            // value 7 also stores 1.
                            if (value < Bind.Unit)
                            {
                                value = Bind.Unit;
                            }
                            Bind.Field.Value = value / Bind.Unit;
                            break;
                    }
                    modified = true;
                }
                else
                {
                    Bind.Field.Value = value / Bind.Unit;
                }
            }
        }

        void OutOfRangeError()
        {
            var msgPrefix = "Input value is out of range.\n";
            // Raw decimal boxes show each limit in field units, followed by its scaled value and
            // unit text. For example, Min 0, Max 100, Unit 10 and unit "ms" give "Min: 0(0ms),
            // Max: 10(100ms)".
            if (Raw && (Base == Radix.dec))
            {
                var msg = string.Format("{0}" + "Min: {1}({2}{3}), Max: {4}({5}{6})"
                    , msgPrefix, Min / Bind.Unit, Min, unitText.Text
                    , Max / Bind.Unit, Max, unitText.Text);
                ModelHolderCore.Model.MessageOutputInvoke(msg, MessageOutputType.NumEditMinMaxViolation);
            }
            else
            {
                switch (Base)
                {
                    case Radix.dec:
                        {
                            var msg = string.Format("{0}" + "Min: {1}, Max: {2}"
                                , msgPrefix, Min, Max);
                            ModelHolderCore.Model.MessageOutputInvoke(msg, MessageOutputType.NumEditMinMaxViolation);
                        }
                        break;
                    case Radix.hex:
                        {
                            // Hex limits are padded to one digit per four bits, rounded up, e.g. a
                            // 10-bit field gives (10 + 3) / 4 = 3 digits; a width of 0 keeps the
                            // default format.
                            int digit = (ValueBitWidth + 3) / 4;
                            var msg = string.Format("{0}" + "Min: 0x{1}, Max: 0x{2}"
                                , msgPrefix, Min.ToString("X" + (digit != 0 ? digit.ToString() : "")), Max.ToString("X" + (digit != 0 ? digit.ToString() : "")));
                            ModelHolderCore.Model.MessageOutputInvoke(msg, MessageOutputType.NumEditMinMaxViolation);
                        }
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        public override int ValueBitWidth
        {
            get
            {
                return (int)Bind.Field.bitwidth;
            }
        }

        /// <summary>
        /// Both stay null when the XML has no Actions or Assertions node, and the Value setters
        /// treat null as nothing to run or check.
        /// </summary>
        public MultiActionsHolder Actions;
        public MultiAssertionsHolder Assertions;

        /// <summary>
        /// Sticky change flag: set by value writes and by Eval, cleared only by ClearModified.
        /// </summary>
        bool modified;
        public override bool Modified
        {
            get
            {
                return modified;
            }
        }

        /// <summary>
        /// Eval tracks the mixed strings by comparing their text, so only the widget flag and the
        /// bool and long expressions are cleared here.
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
            {
                var exps = new List<ExpressionalProperty<long>>();
                exps.Add(min);
                exps.Add(max);
                foreach (var exp in exps)
                {
                    exp.ClearModified();
                }
            }
        }


        /// <summary>
        /// Re-evaluates texts and expressions. The flag is raised when a string's text changes or
        /// an expression reports Modified after Update, and it is never lowered here.
        /// </summary>
        public override void Eval()
        {
            {
                var mixedStrings = new List<MixedStringProperty>();
                mixedStrings.Add(caption);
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
            {
                var exps = new List<ExpressionalProperty<long>>();
                exps.Add(min);
                exps.Add(max);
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

        public override void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            //readOnly
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);

            //visible
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);

            //detail
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

            //Default
            if (Element.Attributes["Default"] != null)
            {
                // Default is evaluated right away and stored as a plain number, so later changes
                // to what its expression refers to do not affect it.
                var expDefault = new ExpressionalProperty<long>(Element.Attributes["Default"].Value, 0, parser);
                expDefault.Update();
                Default = expDefault.Value;
            }
            else
            {
                Default = null;
            }

            //Bind
            {
                // Bind must be built before the Max defaults and the Default write below, which
                // read Bind.Field.bitwidth and Bind.Unit.
                var bind = Element.SelectSingleNode("Bind");
                Bind = new BindClass(bind, fieldDictionary);
            }

            //Min
            if (Element.Attributes["Min"] != null)
            {
                min = new ExpressionalProperty<long>(Element.Attributes["Min"], long.MinValue, parser);
            }
            else
            {
                // Without a Min attribute the lower limit is 0 for both bases.
                if (Base == Radix.hex)
                {
                    min = new ExpressionalProperty<long>("0", 0, parser);
                }
                else
                {
                    min = new ExpressionalProperty<long>("0", 0, parser);
                }
            }

            if (Element.Attributes["Max"] != null)
            {
                max = new ExpressionalProperty<long>(Element.Attributes["Max"], long.MaxValue, parser);
            }
            else
            {
                // Without a Max attribute the limit comes from the field width. Hex uses the
                // largest raw value, e.g. 8 bits give 255, while dec scales it by Unit, e.g. 8
                // bits and Unit 10 give 2550. A 64-bit field uses long.MaxValue, and wider fields
                // throw.
                if (Base == Radix.hex)
                {
                    long v = 0;
                    if (Bind.Field.bitwidth > 64) { throw new ArithmeticException(); }
                    if (Bind.Field.bitwidth == 64)
                    {
                        v = long.MaxValue;
                    }
                    else
                    {
                        v = (1L << (int)Bind.Field.bitwidth) - 1;
                    }
                    max = new ExpressionalProperty<long>(v.ToString(), v, parser);
                }
                else
                {
                    long v = 0;
                    if (Bind.Field.bitwidth > 64) { throw new ArithmeticException(); }
                    if (Bind.Field.bitwidth == 64)
                    {
                        v = long.MaxValue;
                    }
                    else
                    {
                        v = (((1L << (int)Bind.Field.bitwidth) - 1) * Bind.Unit);
                    }
                    max = new ExpressionalProperty<long>(v.ToString(), v, parser);
                }
            }

            //Actions
            var actionsNode = Element.SelectSingleNode("Actions");
            if (actionsNode != null)
            {
                this.Actions = new MultiActionsHolder(actionsNode, parser);
            }
            else
            {
                Actions = null;
            }

            //Assertions
            var assertionsNode = Element.SelectSingleNode("Assertions");
            if (assertionsNode != null)
            {
                this.Assertions = new MultiAssertionsHolder(assertionsNode, parser);
            }
            else
            {
                Assertions = null;
            }

            // Default is written straight into the field, truncated to field units when not Raw
            // (Default 25 with Unit 10 stores 2). No range checks, assertions or actions run, and
            // the modified flag is not set.
            if (Default != null)
            {
                if (Raw)
                {
                    Bind.Field.Value = (long)(Default);
                }
                else
                {
                    Bind.Field.Value = (long)((Default) / Bind.Unit);
                }
            }
        }

        /// <summary>
        /// Reads only static attributes; Name, Save, Base and Raw are read without null checks.
        /// Expression properties wait for Load.
        /// </summary>
        public NumEditBox(XmlNode element, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers)
        {
            name = element.Attributes["Name"].Value;
            Save = Util.ToBoolean(element.Attributes["Save"].Value);
            switch (element.Attributes["Base"].Value)
            {
                case "dec":
                    Base = Radix.dec;
                    break;
                case "hex":
                    Base = Radix.hex;
                    break;
                default:
                    throw new ArgumentException("Unknown base type detected.");
            }
            Raw = Util.ToBoolean(element.Attributes["Raw"].Value);
            // Round is optional: an absent or empty attribute keeps Down, and an unknown value
            // throws.
            if (!string.IsNullOrEmpty(element.Attributes["Round"]?.Value))
            {
                switch (element.Attributes["Round"].Value)
                {
                    case "Down":
                        Round = Rounds.Down;
                        break;
                    case "Up":
                        Round = Rounds.Up;
                        break;
                    case "Special1":
                        Round = Rounds.Special1;
                        break;
                    default:
                        throw new ArgumentException("Unknown round type detected.");
                }
            }
            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            {
                var targetNode = element.SelectSingleNode("UnitText");
                if (targetNode == null)
                {
                    // A missing UnitText node gives empty unit text rather than null.
                    unitText = new MixedStringProperty("");
                }
                else
                {
                    unitText = new MixedStringProperty(targetNode);
                }
            }
            description = new MixedStringProperty(element.SelectSingleNode("Description"));

            // Unnamed widgets are not registered in the property container map.
            if (!string.IsNullOrEmpty(name))
            {
                Util.Add(propertyContainers, name, this);
            }

            this.Element = element;
        }
    }
}
