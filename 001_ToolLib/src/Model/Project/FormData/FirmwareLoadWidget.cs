/*
 * Defines a grid widget for loading a firmware file into a Main or Boot ROM section and showing
 * the version stored in that section. The constructor reads the static texts, Save and Type, and
 * registers the widget by name. Load then builds the expression flags and the initial check state,
 * and SetRomImageSectionClass attaches a section after checking that the version bytes lie inside
 * it. Text reads those two bytes as a dotted hex version. LoadFirmware only raises the
 * FirmwareLoad event for a subscriber to act on, and Eval and ClearModified maintain the modified
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData
{
    public class FirmwareLoadWidget : WidgetOnGridInternal, IFirmwareLoadWidget, IPropertyContainer
    {
        private XmlNode Element;

        /// <summary>
        /// Null until SetRomImageSectionClass is called; while it is null, Text reports "not
        /// specified." and FirmwareEnabled is false.
        /// </summary>
        private RomImage.SectionClass SectionClass = null;

        public bool Save { get; private set; }

        /// <summary>
        /// False unless a Default attribute evaluates to true in Load; it decides whether the check
        /// box starts On or Off.
        /// </summary>
        private bool Default;
        public FirmwareType Type;

        readonly private MixedStringProperty caption;
        readonly private MixedStringProperty description;
        ExpressionalProperty<bool> readOnly;
        ExpressionalProperty<bool> visible;
        ExpressionalProperty<bool> detail;
        string name;
        readonly private MixedStringProperty buttonText;
        CheckBoxState firmwareLoadWidgetCheckState;

        public FirmwareLoadWidget(XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers)
        {
            name = element.Attributes["Name"].Value;
            caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
            description = new MixedStringProperty(element.SelectSingleNode("Description"));
            buttonText = new MixedStringProperty(element.SelectSingleNode("ButtonText")); 

            Save = Util.ToBoolean(element.Attributes["Save"].Value);

            // A missing or empty Type attribute means Main, and any value other than Boot or Main
            // throws, so Unknown is never assigned here.
            switch (element.Attributes["Type"]?.Value)
            {
                case "Boot":
                    Type = FirmwareType.Boot;
                    break;
                case "Main":
                case "":
                case null:
                    Type = FirmwareType.Main;
                    break;
                default:
                    throw new ArgumentException("Invalid firmware type detected.");
            }
            if (!string.IsNullOrEmpty(name)) Util.Add(propertyContainers, name, this);
            Element = element;
        }

        public override void Load(RomImageFieldDictionary fieldDictionary ,Dictionary<string, IPropertyContainer> propertyContainers, ExpressionParser parser)
        {
            readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
            visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
            detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

            if (Element.Attributes["Default"] != null)
            {
                // Evaluated once; only the resulting bool is kept.
                ExpressionalProperty<bool> Default = new ExpressionalProperty<bool>(Element.Attributes["Default"], true, parser);
                Default.Update();
                this.Default = Default.Value;
            }

            // Goes through the property setter, which may set modified; the ClearModified call
            // that follows resets it.
            FirmwareLoadWidgetCheckState = Default ? CheckBoxState.On : CheckBoxState.Off;

            ClearModified();
        }

        public void SetRomImageSectionClass(RomImage.SectionClass risc)
        {
            switch (Type)
            {
                case FirmwareType.Main:
                    // A Main section must start below 0x200A and end past 0x200B, so the two bytes
                    // at 0x200A that Text reads lie inside it. For example, address 0x2000 with
                    // size 0x10 ends at 0x2010 and passes, while address 0x200A fails.
                    if ((risc.Section.Address >= 0x200A) || (risc.Section.Address + risc.Section.Size <= 0x200B))
                    {
                        throw new ArgumentException("Section's range is invalid.");
                    }
                    break;
                case FirmwareType.Boot:
                    // A Boot section must start below 0xFA, where Text reads its version, and
                    // reach 0x1000.
                    if ((risc.Section.Address >= 0xFA) || (risc.Section.Address + risc.Section.Size < 0x1000))
                    {
                        throw new ArgumentException("Section's range is invalid.");
                    }
                    break;
                default:
                    throw new ArgumentException("Unknown firmware type.");
            }

            // Stored only after the range check passes; a failed check leaves any earlier section
            // in place.
            SectionClass = risc;
        }


        #region IWidgetOnGrid 実装
        public override string Caption => caption.Text;

        public override string Description => description.Text;

        public event EventHandler<FirmwareLoadWidgetEventArgs> FirmwareLoad;

        [Expression("ReadOnly")]
        public override bool ReadOnly => readOnly.Value;
        [Expression("Visible")]
        public override bool Visible => visible.Value && detail.Value;
        public override bool Select => visible.Value;

        public override string Name => name;

        public override WidgetTypeOnGrid WidgetType => WidgetTypeOnGrid.FirmwareLoadWidget;
        #endregion

        #region IVersionString 実装
        public override string Text
        {
            get
            {
                // The section's Assert must also evaluate to true before any bytes are read.
                if (SectionClass == null || !SectionClass.Assert.Eval()) return "not specified.";

                ulong ver = 0;

                switch (Type)
                {
                    case FirmwareType.Main:
                        // The offset is the fixed version address minus the section start, for
                        // example 0x200A - 0x2000 = 0x0A.
                        ver = SectionClass.Section.Read(0x200A - (uint)SectionClass.Section.Address, 2);
                        break;
                    case FirmwareType.Boot:
                        ver = SectionClass.Section.Read(0xFA - (uint)SectionClass.Section.Address, 2);
                        break;
                    default:
                        throw new ArgumentException("Unknown firmware type.");
                }
                // The low 16 bits are split into four nibbles, each printed as one hex digit and
                // joined with dots; for example, 0x12AB becomes "1.2.A.B", and Substring(1) drops
                // the leading dot.
                byte[] buf = new byte[4];
                buf[0] = (byte)((ver & 0xF000) >> 12);
                buf[1] = (byte)((ver & 0xF00) >> 8);
                buf[2] = (byte)((ver & 0xF0) >> 4);
                buf[3] = (byte)((ver & 0xF) >> 0);

                string strver = string.Empty;
                for (int i = 0; i < buf.Length; i += 1)
                {
                    strver += "." + buf[i].ToString("X");
                }

                return strver.Substring(1);
            }
            set
            {
                // The version comes from the section and cannot be set.
                throw new NotSupportedException();
            }
        }
        #endregion

        #region IFirmwareLoadWidget 実装

        public override string ButtonText => buttonText.Text;

        public override CheckBoxState FirmwareLoadWidgetCheckState
        {
            get
            {
                return firmwareLoadWidgetCheckState;
            }
            set
            {
                // Only a real change marks the widget modified.
                if (firmwareLoadWidgetCheckState != value)
                {
                    firmwareLoadWidgetCheckState = value;
                    modified = true;
                }
            }
        }
        #endregion

        bool modified = false;
        public override bool Modified => modified;

        public override void ClearModified()
        {
            // Resets the widget's flag and its three expression flags; the check state itself is
            // kept.
            modified = false;

            var exprs = new List<ExpressionalProperty<bool>>();
            exprs.Add(readOnly);
            exprs.Add(visible);
            exprs.Add(detail);
            foreach (var expr in exprs) expr.ClearModified();
        }

        public override void Eval()
        {
            var mixedStrings = new List<MixedStringProperty>();
            mixedStrings.Add(caption);
            mixedStrings.Add(description);
            mixedStrings.Add(buttonText);
            // A text counts as changed only when Update alters it; expressions report change
            // through their own Modified flags.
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
        }

        public void LoadFirmware(string filepath)
        {
            RomImageSectionType type;

            switch (Type)
            {
                case FirmwareType.Main:
                    type = RomImageSectionType.MainFw;
                    break;
                case FirmwareType.Boot:
                    type = RomImageSectionType.BootFw;
                    break;
                default:
                    throw new ArgumentException();
            }

            // Maps the widget type to a section type and raises FirmwareLoad with the path. With
            // no subscriber nothing is loaded, yet the widget is still marked modified.
            FirmwareLoad?.Invoke(this, new FirmwareLoadWidgetEventArgs(filepath, type));
            modified = true;
        }

        /// <summary>
        /// Uses the same test as Text: a section must be attached and its Assert must hold.
        /// </summary>
        public bool FirmwareEnabled
        {
            get
            {
                if (SectionClass == null || !SectionClass.Assert.Eval()) return false;
                else return true;
            }
        }

        public enum FirmwareType { Main, Boot, Unknown }
    }

    /// <summary>
    /// Carries the chosen file path and the section type, MainFw or BootFw, to FirmwareLoad
    /// handlers.
    /// </summary>
    public class FirmwareLoadWidgetEventArgs : EventArgs
    {
        public string FilePath;
        public RomImageSectionType Type;

        public FirmwareLoadWidgetEventArgs(string filepath, RomImageSectionType type)
        {
            FilePath = filepath;
            Type = type;
        }
    }

}
