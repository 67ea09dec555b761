/*
 * User control for the all-in-one charger board manual. It shows the 140 W or 240 W board image
 * and schematic, and turns charger settings into rotary switch positions and setting-resistor
 * values. The values are listed in two tables bound to dictionaries. Reload_Description(int, …) is
 * the main entry: it picks the wattage and mode switch, then the current-limit and cell-count
 * switches. Each Description_ helper compares the new position with the stored table value to
 * decide whether to highlight, updates the shared dictionaries in place, and refreshes the tables.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Shapes;
using VIDWriter.Models;
using System.Diagnostics;

namespace VIDWriter
{
    /// <summary>
    /// All_in_one_board_Manual.xaml 的互動邏輯
    /// </summary>
    public partial class All_in_one_board_Manual : UserControl
    {
        /// <summary>
        /// Row of the switch table: a display name and the switch position as text.
        /// </summary>
        class SWTableItem
        {
            public string SWName { get; set; }
            public string Value { get; set; }
        };

        /// <summary>
        /// Row of the resistor table: a display name, a value and a unit, which Description_
        /// helpers overwrite in place.
        /// </summary>
        class SchemResTableItem
        {
            public string ConfigName { get; set; }
            public string ConfigValue { get; set; }

            public string ConfigUnit { get; set; }
        }

       /// <summary>
       /// Indexed by switch position 0–7 for both the mode and current-limit switches; each entry
       /// pairs by index with RegistanceUnitList, and position 0 has no fitted resistor, so its
       /// unit is empty.
       /// </summary>
       private string[] RegistanceList  = { "DNP*", "3.3", "2.2", "1.5", "1.2", "1.0", "820", "4.7" };
       private string[] RegistanceUnitList = { "", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "Ω", "kΩ" };
       /// <summary>
       /// Second resistor of the same pair, indexed the same way as RegistanceList; position 7 is
       /// the unfitted one here.
       /// </summary>
       private string[] Registance2List = { "0", "2.7", "2.7", "2.7", "2.7", "2.7", "2.7", "DNP*" };
       private string[] Registance2UnitList = { "Ω", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "" };
       /// <summary>
       /// Indexed by cell count minus one, with entries only for indices 0–6; index 0 holds an
       /// empty value.
       /// </summary>
       private string[] BattRegistanceList = { "", "52.3", "82.5", "118", "162", "215", "287" };

        /// <summary>
        /// The keys are fixed lookup names used by the Description_ helpers, and every switch
        /// starts at position "3".
        /// </summary>
        Dictionary<string, SWTableItem> SWTableList = new Dictionary<string, SWTableItem>
            {
                {"NUM_CELLSW", new SWTableItem
                    {
                        SWName = "Cells Number SW",
                        Value = "3",
                    }
                },
                {"MODESw", new SWTableItem
                    {
                        SWName = "Config SW",
                        Value = "3",
                    }
                },
                {"CCLIMSW", new SWTableItem
                    {
                        SWName = "Current Limit SW",
                        Value = "3",
                    }
                },
            };

        /// <summary>
        /// The starting values match switch position 3 in the lookup arrays: BattRegistanceList[3]
        /// = 118, RegistanceList[3] = 1.5 and Registance2List[3] = 2.7.
        /// </summary>
        Dictionary<string, SchemResTableItem> SchemResTableList = new Dictionary<string, SchemResTableItem>
            {
                {"BatteryCellRes", new SchemResTableItem
                    {
                        ConfigName = "Cells Number Setting Resistance",
                        ConfigValue = "118",
                        ConfigUnit = "kΩ",
                    }
                },
                {"PDAppRes1", new SchemResTableItem
                    {
                        ConfigName = "Config Setting Resistance R1",
                        ConfigValue = "1.5",
                        ConfigUnit = "kΩ",
                    }
                },
                {"PDAppRes2", new SchemResTableItem
                    {
                        ConfigName = "Config Setting Resistance R2",
                        ConfigValue = "2.7",
                        ConfigUnit = "kΩ",
                    }
                },
                {"CCLIMRes3", new SchemResTableItem
                    {
                        ConfigName = "Charging Current Limit Setting Resistance R3",
                        ConfigValue = "1.5",
                        ConfigUnit = "kΩ",
                    }
                },
                {"CCLIMRes4", new SchemResTableItem
                    {
                        ConfigName = "Charging Current Limit Setting Resistance R4",
                        ConfigValue = "2.7",
                        ConfigUnit = "kΩ",
                    }
                },
            };


        public All_in_one_board_Manual()
        {
            InitializeComponent();
            // Binding a dictionary makes each row a key/value pair; because rows are mutated
            // rather than replaced, later changes only show after Items.Refresh.
            SWTable.ItemsSource = SWTableList;
            SchemResTable.ItemsSource = SchemResTableList;

            // The default arguments give mode index 3, cell index 3 and current index 6000 / 2000
            // = 3. This matches the initial table values, so no highlight fires on startup.
            ChangeWattage(140);
            Reload_Description(4, 6000, BB_CHGModes.Board, EPRSinkChargerBoardTypes._140W, TypeC_Power_Role.SNK);
        }

        /// <summary>
        /// Only sets the wattage; the switches and tables stay at their initial position-3 values
        /// until Reload_Description is called.
        /// </summary>
        public All_in_one_board_Manual(int wattage)
        {
            InitializeComponent();
            SWTable.ItemsSource = SWTableList;
            SchemResTable.ItemsSource = SchemResTableList;

            ChangeWattage(wattage);
        }

        /// <summary>
        /// Any value other than 140 selects the 240 W board. All four images are hidden first so
        /// that only one board and schematic pair is visible.
        /// </summary>
        public void ChangeWattage(int wattage)
        {
            PowerWattage.Text = wattage.ToString() + "W";
            Board140W.Visibility = Visibility.Hidden;
            Board240W.Visibility = Visibility.Hidden;
            Schema140W.Visibility = Visibility.Hidden;
            Schema240W.Visibility = Visibility.Hidden;

            if(wattage == 140)
            {
                BoardPN.Text = "Board P/N: RTKA489EPRDE0010BU";
                BoardName.Text = "\"PRIVEVIO-G015-EPRSinkCharger-140W\"";
                Board140W.Visibility = Visibility.Visible;
                Schema140W.Visibility = Visibility.Visible;
            }
            else
            {
                BoardPN.Text = "Board P/N: RTKA489EPRDE0000BU";
                BoardName.Text = "\"PRIVEVIO-G015-EPRSinkCharger-240W\"";
                Schema240W.Visibility = Visibility.Visible;
                Board240W.Visibility = Visibility.Visible;
            }
        }

        public void AnimateModeSW()
        {
            HighlightAnimate(MODERotarySWBG);
        }

        public void AnimatePN()
        {
            HighlightAnimate(BoardPN);
        }

        /// <summary>
        /// Overload chosen by argument type: shapes use the switch-background storyboard and text
        /// blocks use the text storyboard, both looked up from resources and started on the given
        /// element.
        /// </summary>
        private void HighlightAnimate(Shape target)
        {
            var animation = FindResource("SWBGAnimation") as Storyboard;
            animation.Begin(target);
        }

        private void HighlightAnimate(TextBlock target)
        {
            var animation = FindResource("TextBlockAnimation") as Storyboard;
            animation.Begin(target);
        }

        /// <summary>
        /// Opens the link target in a new process and marks the event handled, so the hyperlink
        /// does not also navigate inside the control.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }


        public void Reload_Description(All_in_one_board_Questionnaire Questionnaire)
        {
            if (!IsInitialized)
                return;
        }

        /// <summary>
        /// Receives a cell count minus one. An index above 7 means the cell switch is not used: the
        /// table shows N/A, a fixed 61.9 kΩ resistor is shown and the knob is drawn at 270°.
        /// </summary>
        private void Description_BattCell(int BattCellIndex)
        {
            TransformGroup tg = new TransformGroup();

            if (BattCellIndex <= 7)
            {
                // Compares against the stored value before it is overwritten, so the highlight
                // plays only when the position actually changes.
                if(SWTableList["NUM_CELLSW"].Value != BattCellIndex.ToString())
                {
                    HighlightAnimate(NUM_CELLRotarySWBG);
                    HighlightAnimate(PROGResistance);
                }

                SWTableList["NUM_CELLSW"].Value = BattCellIndex.ToString();

                SchemResTableList["BatteryCellRes"].ConfigValue = BattRegistanceList[BattCellIndex];

                if(BattCellIndex == 0 || BattCellIndex == 7)
                { 
                    PROGResistance.Text = BattRegistanceList[BattCellIndex];
                }
                else
                {
                    PROGResistance.Text = BattRegistanceList[BattCellIndex] + " kΩ";
                }

                // 22.5° per step, offset by one step: index 3 turns the knob to 22.5 × 4 = 90°.
                tg.Children.Add(new RotateTransform(22.5 * (BattCellIndex + 1)));
                NUM_CELLRotarySW.RenderTransform = tg;
                NUM_CELLSWNo.Text = BattCellIndex.ToString();
                // Table rows are the same objects that were just mutated, so the grids must be
                // told to re-read them.
                SWTable.Items.Refresh();
                SchemResTable.Items.Refresh();

                SchemResTableList["BatteryCellRes"].ConfigValue = BattRegistanceList[BattCellIndex];
                PROGResistance.Text = BattRegistanceList[BattCellIndex] + " kΩ";
                SchemResTable.Items.Refresh();
            }
            else
            {
                SWTableList["NUM_CELLSW"].Value = "N/A";
                SchemResTableList["BatteryCellRes"].ConfigValue = "61.9";
                PROGResistance.Text = "61.9 kΩ";

                tg.Children.Add(new RotateTransform(270));
                NUM_CELLRotarySW.RenderTransform = tg;
                NUM_CELLSWNo.Text = "N/A";
            }
        }

        private void Description_CCLIM(int CCLIMIndex)
        {
            TransformGroup tg = new TransformGroup();

            // Highlight only when the switch moves; R3 is always highlighted along with it, while
            // R4 is checked separately below.
            if (SWTableList["CCLIMSW"].Value != CCLIMIndex.ToString())
            {
                HighlightAnimate(CCLIMResistance);
                HighlightAnimate(CCLIMRotarySWBG);
            }
            SWTableList["CCLIMSW"].Value = CCLIMIndex.ToString();

            SchemResTableList["CCLIMRes3"].ConfigValue = RegistanceList[CCLIMIndex];
            SchemResTableList["CCLIMRes3"].ConfigUnit = RegistanceUnitList[CCLIMIndex];
            CCLIMResistance.Text = RegistanceList[CCLIMIndex] + " " + RegistanceUnitList[CCLIMIndex];
            // R4 is compared by value alone, so moving between positions that share 2.7 kΩ (1 to
            // 6) does not flash it.
            if(SchemResTableList["CCLIMRes4"].ConfigValue != Registance2List[CCLIMIndex])
            {
                HighlightAnimate(CCLIMResistance2);
            }
            SchemResTableList["CCLIMRes4"].ConfigValue = Registance2List[CCLIMIndex];
            SchemResTableList["CCLIMRes4"].ConfigUnit = Registance2UnitList[CCLIMIndex];
            CCLIMResistance2.Text = Registance2List[CCLIMIndex] + " " + Registance2UnitList[CCLIMIndex];

            // 45° per position: index 3 turns the knob to 135°.
            tg.Children.Add(new RotateTransform( 45 * CCLIMIndex));
            CCLIMRotarySW.RenderTransform = tg;
            CCLIMSWNo.Text = CCLIMIndex.ToString();

            // Positions 0 and 7 are the ones whose lists hold "DNP*", so the notice explaining it
            // is shown only there.
            if(CCLIMIndex == 0 || CCLIMIndex == 7)
            {
                DNPNotice.Visibility = Visibility.Visible;
            }
            else
            {
                DNPNotice.Visibility = Visibility.Hidden;
            }

            SWTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }

        /// <summary>
        /// Same steps as Description_CCLIM, but it drives the mode switch and the R1/R2 table rows.
        /// Index 5, for example, gives 1.0 kΩ and 2.7 kΩ and turns the knob to 225°.
        /// </summary>
        private void Description_MODE(int ModeIndex)
        {
            TransformGroup tg = new TransformGroup();


            if ( SWTableList["MODESw"].Value != ModeIndex.ToString())
            {
                HighlightAnimate(MODERotarySWBG);
                HighlightAnimate(PDSenarioResistance);
            }

            SWTableList["MODESw"].Value = ModeIndex.ToString();

            SchemResTableList["PDAppRes1"].ConfigValue = RegistanceList[ModeIndex];
            SchemResTableList["PDAppRes1"].ConfigUnit = RegistanceUnitList[ModeIndex];
            PDSenarioResistance.Text = RegistanceList[ModeIndex] + " " + RegistanceUnitList[ModeIndex];
            if (SchemResTableList["PDAppRes2"].ConfigValue != Registance2List[ModeIndex])
            {
                HighlightAnimate(PDSenarioResistance2);
            }
            SchemResTableList["PDAppRes2"].ConfigValue = Registance2List[ModeIndex];
            SchemResTableList["PDAppRes2"].ConfigUnit = Registance2UnitList[ModeIndex];
            PDSenarioResistance2.Text = Registance2List[ModeIndex] + " " + Registance2UnitList[ModeIndex];

            tg.Children.Add(new RotateTransform(45 * ModeIndex));
            MODERotarySW.RenderTransform = tg;
            MODESWNo.Text = ModeIndex.ToString();

            SWTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }

        /// <summary>
        /// Board type and power role choose the mode position: 140 W uses 0/3/5 and 240 W uses
        /// 1/4/6 for DRP/SNK/SRC. Any other combination leaves index 0 and skips the wattage
        /// change.
        /// </summary>
        public void Reload_Description(int _batterynum, int _current, BB_CHGModes _mode, EPRSinkChargerBoardTypes _boardtype, TypeC_Power_Role _powerrole)
        {
            int ModeIndex = 0;

            switch (_boardtype)
            {
                case EPRSinkChargerBoardTypes._140W:
                    ChangeWattage(140);
                    switch (_powerrole)
                    {
                        case TypeC_Power_Role.DRP:
                            ModeIndex = 0;
                            break;
                        case TypeC_Power_Role.SNK:
                            ModeIndex = 3;
                            break;
                        case TypeC_Power_Role.SRC:
                            ModeIndex = 5;
                            break;
                    }
                    break;
                case EPRSinkChargerBoardTypes._240W:
                    ChangeWattage(240);
                    switch (_powerrole)
                    {
                        case TypeC_Power_Role.DRP:
                            ModeIndex = 1;
                            break;
                        case TypeC_Power_Role.SNK:
                            ModeIndex = 4;
                            break;
                        case TypeC_Power_Role.SRC:
                            ModeIndex = 6;
                            break;
                    }
                    break;
            }

            Description_MODE(ModeIndex);

            // Hidden first so that the BMS panel is visible only when the BMS branch below shows
            // it again.
            BMS.Visibility = Visibility.Hidden;

            // Manual and BMS modes fix the current-limit switch at 0 or 7 and pass 8 so the cell
            // switch shows N/A.
            if (_mode == BB_CHGModes.Manual)
            {
                Description_CCLIM(0);
                Description_BattCell(8);
            }
            else if (_mode == BB_CHGModes.BMS)
            {
                BMS.Visibility = Visibility.Visible;
                Description_CCLIM(7);
                Description_BattCell(8);
            }
            else
            {
                // Cell switch index is cell count minus one: 4 cells gives index 3.
                Description_BattCell(_batterynum - 1);
                // Only whole-ampere currents up to 12 A move the switch; otherwise it keeps its
                // previous position. Integer division truncates: 6000 gives 3, 5000 gives 2 and
                // 12000 gives 6.
                if(_current %1000 == 0 && _current <= 12000)
                { 
                    Description_CCLIM(_current / 2000);
                }
            }
        }
    }
}
