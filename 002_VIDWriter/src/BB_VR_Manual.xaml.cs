/*
 * Renders a manual panel for a board with two eight-position rotary switches (voltage and current)
 * and two mode switches, and keeps three tables and a drawn schematic matched to the chosen
 * settings. Either Reload_Description overload turns the settings into switch positions.
 * Description_Voltage and Description_Current then look up the resistor pair for that position in
 * parallel arrays, update table rows and schematic labels, rotate the dial graphic and flash
 * whatever changed. Description_Mode flips the mode switches, the pin texts and which schematic is
 * visible. Table items are changed in place, so each step ends by refreshing the grids.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Shapes;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for BB_VR_Manual.xaml
    /// </summary>
    public partial class BB_VR_Manual : UserControl
    {
        /// <summary>
        /// These four arrays are parallel and indexed by switch position 0-7. The first pair gives
        /// the first resistor and its unit, the second pair gives the second resistor. For example,
        /// position 3 gives 1.5 kΩ and 2.7 kΩ. Any index outside 0-7, such as a SelectedIndex of
        /// -1, throws when used here.
        /// </summary>
        private readonly string[] RegistanceList = new string[8] { "4.7", "3.3", "2.2", "1.5", "1.2", "1.0", "820", "DNP*" };
        private readonly string[] RegistanceUnitList = new string[8] { "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "Ω", ""};
        private readonly string[] Registance2List = new string[8] { "DNP*", "2.7", "2.7", "2.7", "2.7", "2.7", "2.7", "0" };
        private readonly string[] Registance2UnitList = new string[8] { " ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "Ω" };

        class SWTableItem
        {
            public string SWName { get; set; }
            public string Value { get; set; }
        };

        class SchemResTableItem
        {
            public string ConfigName { get; set; }
            public string ConfigValue { get; set; }
            public string ConfigUnit { get; set; }
        };

        class SchemPinTableItem
        {
            public string PinName { get; set; }
            public string PinConfig { get; set; }
        };

        /// <summary>
        /// The row classes raise no change notifications, so edits to these items only show after
        /// the grid's Items.Refresh. The starting switch position "3" matches the starting resistor
        /// values below.
        /// </summary>
        private Dictionary<string, SWTableItem> SWTableList = new Dictionary<string, SWTableItem>() {
            { "VoltSW", new SWTableItem(){ SWName = "Output Voltage SW", Value = "3" } },
            { "CurrSW", new SWTableItem(){ SWName = "Output Current SW", Value = "3" } },
            { "ModeSW1", new SWTableItem(){ SWName = "Demo SW1", Value = "ON" } },
            { "ModeSW2", new SWTableItem(){ SWName = "Demo SW2", Value = "OFF" } },
        };

        /// <summary>
        /// The starting values equal position 3 of the parallel arrays: 1.5 kΩ for the first
        /// resistor and 2.7 kΩ for the second.
        /// </summary>
        private Dictionary<string, SchemResTableItem> SchemResTableList = new Dictionary<string, SchemResTableItem>() {
            { "SchemVoltRes1", new SchemResTableItem(){ ConfigName = "Output Voltage Setting Resistance R1",
                                                        ConfigValue = "1.5", ConfigUnit = "kΩ" } },
            { "SchemVoltRes2", new SchemResTableItem(){ ConfigName = "Output Voltage Setting Resistance R2",
                                                        ConfigValue = "2.7", ConfigUnit = "kΩ" } },
            { "SchemCurrRes1", new SchemResTableItem(){ ConfigName = "Output Current Setting Resistance R3",
                                                        ConfigValue = "1.5", ConfigUnit = "kΩ" } },
            { "SchemCurrRes2", new SchemResTableItem(){ ConfigName = "Output Current Setting Resistance R4",
                                                        ConfigValue = "2.7", ConfigUnit = "kΩ" } },
        };

        /// <summary>
        /// Description_Mode rewrites the PinConfig of these rows to show pull-up or pull-down for
        /// normal and bypass mode.
        /// </summary>
        private Dictionary<string, SchemPinTableItem> SchemPinTableList = new Dictionary<string, SchemPinTableItem>() {
            { "NormalModePin", new SchemPinTableItem(){ PinName = "P81", PinConfig = "Pull up with 100Ω"} },
            { "BypassModePin", new SchemPinTableItem(){ PinName = "P82", PinConfig = "Pull down to GND" } },
        };



        public BB_VR_Manual()
        {
            InitializeComponent();

            // The grids get the dictionaries themselves, not copies, so the in-place edits made
            // later reach them when refreshed.
            SWTable.ItemsSource = SWTableList;
            SchemResTable.ItemsSource = SchemResTableList;
            SchemPinTable.ItemsSource = SchemPinTableList;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Starts a process for the link's absolute URI and marks the event handled, so the
            // hyperlink does not navigate by itself.
            Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Public entry point that flashes the board part-number shape, using the Shape overload.
        /// </summary>
        public void AnimatePN()
        {
            HighlightAnimate(BoardPN);
        }

        /// <summary>
        /// The overloads choose a storyboard by target type: shapes use SWBGAnimation and text
        /// blocks use TextBlockAnimation. Both come from this control's resources, and FindResource
        /// throws if the key cannot be found.
        /// </summary>
        private void HighlightAnimate(Shape target)
        {
            Storyboard _animateStoryboard = this.FindResource("SWBGAnimation") as Storyboard;
            _animateStoryboard.Begin(target);
        }

        private void HighlightAnimate(TextBlock  target)
        {
            Storyboard _animateStoryboard = this.FindResource("TextBlockAnimation") as Storyboard;
            _animateStoryboard.Begin(target);
        }

        /// <summary>
        /// Drives the manual from the questionnaire's own controls, using the combo box indices
        /// directly as switch positions. Bypass is drawn only when the box is checked and the
        /// voltage/current pair allows it. Current is applied before voltage, so the voltage
        /// method's DNP check runs last and decides the notice.
        /// </summary>
        public void Reload_Description(ComboBox CBoxvoltage, ComboBox CBoxcurrent, CheckBox CheckBoxBypassMode)
        {
            if(CBoxcurrent == null || CBoxvoltage == null || CheckBoxBypassMode == null) { return; }

            //CurrentSW
            Description_Current(CBoxcurrent.SelectedIndex);

            //VoltageSW
            Description_Voltage(CBoxvoltage.SelectedIndex);

            // IsChecked is a bool?, so an indeterminate (null) state counts as unchecked. Bypass
            // is allowed at voltage index 5 with any current, or at index 0, 1 or 3 with a current
            // index below 3. For example, voltage 2 with current 0 falls through to normal mode.
            if (CheckBoxBypassMode.IsChecked == true)
            {
                if (CBoxvoltage.SelectedIndex == 5) //20V
                {
                    Description_Mode(true);
                }
                else if (CBoxvoltage.SelectedIndex == 0 && CBoxcurrent.SelectedIndex < 3) //5V, <3A
                {
                    Description_Mode(true);
                }
                else if (CBoxvoltage.SelectedIndex == 1 && CBoxcurrent.SelectedIndex < 3) //9V, <3A
                {
                    Description_Mode(true);
                }
                else if (CBoxvoltage.SelectedIndex == 3 && CBoxcurrent.SelectedIndex < 3) //15V, <3A
                {
                    Description_Mode(true);
                }
                else
                {
                    Description_Mode(false);
                }
            }
            else
            {
                Description_Mode(false);
            }

        }

        /// <summary>
        /// New transform groups are built on each call. Switch 1 at 0° with switch 2 at 180° shows
        /// normal mode, and bypass swaps the two angles. Exactly one of the two schematics is
        /// visible afterwards.
        /// </summary>
        private void Description_Mode(bool IsBypassMode)
        {
            TransformGroup _SW1RotateTransform = new TransformGroup();
            TransformGroup _SW2RotateTransform = new TransformGroup();

            if (IsBypassMode) // Bypass
            {
                //ModeSW1
                SWTableList["ModeSW1"].Value = "OFF";
                SchemPinTableList["NormalModePin"].PinConfig = "Pull down to GND";
                _SW1RotateTransform.Children.Add(new RotateTransform(180));

                //ModeSW2
                SWTableList["ModeSW2"].Value = "ON";
                SchemPinTableList["BypassModePin"].PinConfig = "Pull up with 100 kΩ";
                _SW2RotateTransform.Children.Add(new RotateTransform(0));

                SchemaBypass.Visibility = Visibility.Visible;
                SchemaNormal.Visibility = Visibility.Hidden;
            }
            else
            {
                //ModeSW1
                SWTableList["ModeSW1"].Value = "ON";
                _SW1RotateTransform.Children.Add(new RotateTransform(0));
                SchemPinTableList["NormalModePin"].PinConfig = "Pull up with 100 kΩ";

                //ModeSW2
                SWTableList["ModeSW2"].Value = "OFF";
                _SW2RotateTransform.Children.Add(new RotateTransform(180));
                SchemPinTableList["BypassModePin"].PinConfig = "Pull down to GND";

                SchemaBypass.Visibility = Visibility.Hidden;
                SchemaNormal.Visibility = Visibility.Visible;
            }
            ModeSW1.RenderTransform = _SW1RotateTransform;
            ModeSW2.RenderTransform = _SW2RotateTransform;
            // Only the switch and pin tables change here, so the resistance table is not
            // refreshed.
            SWTable.Items.Refresh();
            SchemPinTable.Items.Refresh();
        }

        /// <summary>
        /// The stored position (as text) is compared with the new index before it is overwritten,
        /// so the dial background and first resistor flash only on a real change. The second
        /// resistor flashes on its own only if its value changes. For example, moving from 3 to 4
        /// keeps 2.7 and does not flash it.
        /// </summary>
        private void Description_Current(int CurrentIndex)
        {
            TransformGroup _RotateTransform = new TransformGroup();

            if (SWTableList["CurrSW"].Value != CurrentIndex.ToString())
            {
                HighlightAnimate(CurrengSWBG);
                HighlightAnimate(CurrentResistance);
            }
            //SW ConfigTable
            SWTableList["CurrSW"].Value = CurrentIndex.ToString();

            //Schema Resistance table
            SchemResTableList["SchemCurrRes1"].ConfigValue = RegistanceList[CurrentIndex];
            SchemResTableList["SchemCurrRes1"].ConfigUnit = RegistanceUnitList[CurrentIndex];

            //Schematic
            CurrentResistance.Text = RegistanceList[CurrentIndex] + " " + RegistanceUnitList[CurrentIndex];
            CurrentResistance2.Text = Registance2List[CurrentIndex] + " " + Registance2UnitList[CurrentIndex];

            if(SchemResTableList["SchemCurrRes2"].ConfigValue != Registance2List[CurrentIndex])
            {
                HighlightAnimate(CurrentResistance2);
            }

            //Schema Resistance table
            SchemResTableList["SchemCurrRes2"].ConfigValue = Registance2List[CurrentIndex];
            SchemResTableList["SchemCurrRes2"].ConfigUnit = Registance2UnitList[CurrentIndex];

            //Schematic
            CurrentResistance2.Text = Registance2List[CurrentIndex] + " " + Registance2UnitList[CurrentIndex];

            //RotaryBTN
            _RotateTransform.Children.Add(new RotateTransform(45 * CurrentIndex));
            // Each position turns the dial by 45°, so position 7 sits at 315°. The number shown
            // next to the dial is updated with it.
            CurrentRotarySW.RenderTransform = _RotateTransform;
            CurrentNo.Text = CurrentIndex.ToString();

            // At positions 0 and 7 of either switch one of the two resistors is "DNP*", which is
            // what the notice covers.
            if (CurrentIndex == 0 || CurrentIndex == 7 || SWTableList["VoltSW"].Value == "0" || SWTableList["VoltSW"].Value == "7")
            {
                DNPNotice.Visibility = Visibility.Visible;
            }
            else
            {
                DNPNotice.Visibility = Visibility.Hidden;
            }

            // All three grids are refreshed because their items were changed in place.
            SWTable.Items.Refresh();
            SchemPinTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }

        /// <summary>
        /// Works the same way as Description_Current, but for the voltage switch and the VoltageRes
        /// rows.
        /// </summary>
        private void Description_Voltage(int VoltageIndex)
        {
            TransformGroup _RotateTransform = new TransformGroup();

            if (SWTableList["VoltSW"].Value != VoltageIndex.ToString())
            {
                HighlightAnimate(VoltageSWBG);
                HighlightAnimate(VoltageResistance);
            }
            //SW ConfigTable
            SWTableList["VoltSW"].Value = VoltageIndex.ToString();

            //Schema Resistance table
            SchemResTableList["SchemVoltRes1"].ConfigValue = RegistanceList[VoltageIndex];
            SchemResTableList["SchemVoltRes1"].ConfigUnit = RegistanceUnitList[VoltageIndex];

            //Schematic
            VoltageResistance.Text = RegistanceList[VoltageIndex] + " " + RegistanceUnitList[VoltageIndex];

            if (SchemResTableList["SchemVoltRes2"].ConfigValue != Registance2List[VoltageIndex])
            {
                HighlightAnimate(VoltageResistance2);
            }

            //Schema Resistance table
            SchemResTableList["SchemVoltRes2"].ConfigValue = Registance2List[VoltageIndex];
            SchemResTableList["SchemVoltRes2"].ConfigUnit = Registance2UnitList[VoltageIndex];

            //Schematic
            VoltageResistance2.Text = Registance2List[VoltageIndex] + " " + Registance2UnitList[VoltageIndex];

            //RotaryBTN
            _RotateTransform.Children.Add(new RotateTransform(45 * VoltageIndex));
            VoltageRotarySW.RenderTransform = _RotateTransform;
            VoltageNo.Text = VoltageIndex.ToString();

            // The DNP test reads the current switch's last stored position. Whichever of the two
            // Description methods runs last therefore decides whether the notice is shown.
            if (VoltageIndex == 0 || VoltageIndex == 7 || SWTableList["CurrSW"].Value == "0" || SWTableList["CurrSW"].Value == "7")
            {
                DNPNotice.Visibility = Visibility.Visible;
            }
            else
            {
                DNPNotice.Visibility = Visibility.Hidden;
            }

            SWTable.Items.Refresh();
            SchemPinTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }

        /// <summary>
        /// Overload that takes physical values. Voltage maps to positions 0-5 (5000 becomes 0,
        /// matching the 5V index above, and 20000 becomes 5). Current becomes position
        /// current/1000, so 3000 becomes 3. A voltage not in the list, or a current that is not a
        /// whole multiple of 1000 or is above 5000, leaves that switch unchanged. Here BypassMode
        /// is applied exactly as given, without the voltage/current rule used by the control-based
        /// overload.
        /// </summary>
        public void Reload_Description(int _voltage, int _current, bool BypassMode = false)
        {
            switch (_voltage)
            {
                case 5000:
                    {
                        Description_Voltage(0);
                        break;
                    }
                case 9000:
                    {
                        Description_Voltage(1);
                        break;
                    }
                case 12000:
                    {
                        Description_Voltage(2);
                        break;
                    }
                case 15000:
                    {
                        Description_Voltage(3);
                        break;
                    }
                case 18000:
                    {
                        Description_Voltage(4);
                        break;
                    }
                case 20000:
                    {
                        Description_Voltage(5);
                        break;
                    }
            }

            if (((_current % 1000) == 0) && (_current <= 5000))
            {
                Description_Current((_current / 1000));
            }
            Description_Mode(BypassMode);
        }


    }
}
