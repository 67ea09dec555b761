/*
 * Draws a schematic-style guide for a charger board with two rotary switches, one for cell count
 * and one for current limit, plus the resistors that go with them. Settings arrive from two combo
 * boxes or from a mode, cell count and current. Reload_Description turns these into switch
 * indices. Description_BattCell and Description_CCLIM look up resistor values by index in parallel
 * arrays, write them into the dictionaries bound to SWTable and SchemResTable, rotate the switch
 * graphics, and flash any element whose value changed. ChangeBoardPN chooses the battery-resistor
 * table and schematic, and the overload that takes a board name calls it before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using VIDWriter.Models;

namespace VIDWriter
{
    /// <summary>
    /// BB_Charger_Manual.xaml 的互動邏輯
    /// </summary>
    public partial class BB_Charger_Manual : UserControl
    {

        #region Res Table
        /// <summary>
        /// These four arrays are parallel and indexed by current-limit switch position 0 to 7. For
        /// example, position 0 gives R1 = 4.7 kΩ with R2 marked DNP*, and position 7 gives R1 DNP*
        /// with R2 = 0 Ω.
        /// </summary>
        private readonly string[] RegistanceList = { "4.7", "3.3", "2.2", "1.5", "1.2", "1.0", "820", "DNP*" };
        private readonly string[] RegistanceUnitList = { "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "Ω" , ""};
        private readonly string[] Registance2List = { "DNP*", "2.7", "2.7", "2.7", "2.7", "2.7", "2.7", "0" };
        private readonly string[] Registance2UnitList = { "", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ", "kΩ","Ω" };

        /// <summary>
        /// Battery-resistor values in kΩ, indexed by cell-switch position. Position 0 is an empty
        /// string, and this board variant fills only positions 1 to 3.
        /// </summary>
        private readonly string[] BattRegistanceList_9238C = { "", "93.1", "105", "316",  "", "", ""};

        private readonly string[] BattRegistanceList_WS = { "", "61.9", "93.1", "133", "178", "237", "316" };
        /// <summary>
        /// Points at whichever battery table ChangeBoardPN last selected, and starts as the WS
        /// table in the constructor.
        /// </summary>
        private string[] BattRegistanceList;
        /// <summary>
        /// Switch positions are stored as strings and compared with index.ToString() to decide
        /// whether a switch graphic should flash.
        /// </summary>
        private Dictionary<string, SWTableItem> SWTableList = new Dictionary<string, SWTableItem>{
             { "NUM_CELLSW", new SWTableItem(){ SWName="Cells Number SW" , Value="3"} },
             { "CCLIMSW", new SWTableItem(){ SWName="Current Limit SW" , Value="3"} },
        };
        /// <summary>
        /// Holds the last battery resistor value used for change detection, and is written together
        /// with the matching entry in SchemResTableList.
        /// </summary>
        private Dictionary<string, SchemResTableItem> BatteryCellTableList = new Dictionary<string, SchemResTableItem> {
            { "BatteryCellRes", new SchemResTableItem(){ ConfigName="Cells Number Setting Resistance" ,ConfigValue="133", ConfigUnit="kΩ"} },
        };
        private Dictionary<string, SchemResTableItem> SchemResTableList = new Dictionary<string, SchemResTableItem>{
            { "BatteryCellRes", new SchemResTableItem(){ ConfigName="Cells Number Setting Resistance" ,ConfigValue="133", ConfigUnit="kΩ"} },
            { "CCLIMRes1", new SchemResTableItem(){ ConfigName="Charging Current Limit Setting Resistance R1" ,ConfigValue="1.5", ConfigUnit="kΩ"} },
            { "CCLIMRes2", new SchemResTableItem(){ ConfigName="Charging Current Limit Setting Resistance R2" ,ConfigValue="2.7", ConfigUnit="kΩ"} },
        };
        #endregion

        public BB_Charger_Manual()
        {
            InitializeComponent();
            
            // The grids bind to dictionaries of plain items that raise no change events, so every
            // update ends with Items.Refresh.
            this.SWTable.ItemsSource = SWTableList;
            BattRegistanceList = BattRegistanceList_WS;
            this.SchemResTable.ItemsSource = SchemResTableList;
        }
        public void AnimatePN()
        {
            HighlightAnimate(this.BoardPN);
        }

        private void HighlightAnimate(Shape target)
        {
            // FindResource throws if the storyboard key is not found, and Begin(target) plays the
            // storyboard on the given element only.
            Storyboard SWBGAnimate = this.FindResource("SWBGAnimation") as Storyboard;
            SWBGAnimate.Begin(target);
        }

        private void HighlightAnimate(TextBlock target)
        {
            Storyboard TBAnimation = this.FindResource("TextBlockAnimation") as Storyboard;
            TBAnimation.Begin(target);
        }

        #region Sharing Component
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled keeps the Hyperlink from also trying to navigate on its
            // own.
            e.Handled = true;
        }
        #endregion
        #region Description
        /// <summary>
        /// If either combo box is null, nothing changes. Battery-cell index 7 overrides the
        /// current-limit box and forces current position 0 with cell position 3.
        /// </summary>
        public void Reload_Description(ComboBox CBoxBattCell, ComboBox CBoxCCLIM)
        {
            if (CBoxBattCell == null || CBoxCCLIM == null)
                return;
            else if (CBoxBattCell.SelectedIndex == 7)
            {
                Description_CCLIM(0);
                Description_BattCell(3);
                return;
            }

            Description_BattCell(CBoxBattCell.SelectedIndex);
            Description_CCLIM(CBoxCCLIM.SelectedIndex);

        }
        private void Description_BattCell(int BattCellIndex)
        {
            TransformGroup transformGroupA = new TransformGroup();
            if (BattCellIndex <= 7)
            {
                // Values are compared before they are overwritten, so only elements whose value
                // actually changes are flashed.
                if (SWTableList["NUM_CELLSW"].Value != BattCellIndex.ToString())
                {
                    HighlightAnimate(NUM_CELLRotarySWBG);
                }
                if (BatteryCellTableList["BatteryCellRes"].ConfigValue != BattRegistanceList[BattCellIndex])
                {
                    HighlightAnimate(PROGResistance);
                }

                SWTableList["NUM_CELLSW"].Value = BattCellIndex.ToString();
                BatteryCellTableList["BatteryCellRes"].ConfigValue = BattRegistanceList[BattCellIndex];
                SchemResTableList["BatteryCellRes"].ConfigValue = BattRegistanceList[BattCellIndex];
                PROGResistance.Text = BattRegistanceList[BattCellIndex] + " kΩ";


                // The switch turns 22.5° per position from a base of 22.5°, so index 2 gives
                // 67.5°. A new TransformGroup replaces the previous transform rather than adding
                // to it.
                transformGroupA.Children.Add(new RotateTransform(22.5 + 22.5 * BattCellIndex));
                NUM_CELLRotarySW.RenderTransform = transformGroupA;
                NUM_CELLSWNo.Text = BattCellIndex.ToString();
            }
            else
            {
                // Indices above 7, such as the 8 passed for Manual and BMS modes, blank every
                // battery field to N/A and park the switch at 90°.
                SWTableList["NUM_CELLSW"].Value = "N/A";
                BatteryCellTableList["BatteryCellRes"].ConfigValue = "N/A";
                SchemResTableList["BatteryCellRes"].ConfigValue = "N/A";
                PROGResistance.Text = "N/A";

                transformGroupA.Children.Add(new RotateTransform(90));
                NUM_CELLRotarySW.RenderTransform = transformGroupA;
                NUM_CELLSWNo.Text = "N/A";
            }

            SWTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }

        private void Description_CCLIM(int CCLIMIndex)
        {
            TransformGroup transformGroupA = new TransformGroup();
            if (CCLIMIndex <= 7)
            {
                if (SWTableList["CCLIMSW"].Value != CCLIMIndex.ToString())
                {
                    HighlightAnimate(CCLIMRotarySWBG);
                    HighlightAnimate(CCLIMResistance);
                }
                SWTableList["CCLIMSW"].Value = CCLIMIndex.ToString();
                // R1 and R2 are looked up in parallel by the same index, and each value is paired
                // with its unit string.
                SchemResTableList["CCLIMRes1"].ConfigValue = RegistanceList[CCLIMIndex];
                SchemResTableList["CCLIMRes1"].ConfigUnit = RegistanceUnitList[CCLIMIndex];
                CCLIMResistance.Text = RegistanceList[CCLIMIndex] + " " + RegistanceUnitList[CCLIMIndex];
                // Positions 1 to 6 all use 2.7 kΩ for R2, so moving among them flashes R1 but
                // never R2.
                if (SchemResTableList["CCLIMRes2"].ConfigValue != Registance2List[CCLIMIndex])
                {
                    HighlightAnimate(CCLIMResistance2);
                }
                SchemResTableList["CCLIMRes2"].ConfigValue = Registance2List[CCLIMIndex];
                SchemResTableList["CCLIMRes2"].ConfigUnit = Registance2UnitList[CCLIMIndex];
                CCLIMResistance2.Text = Registance2List[CCLIMIndex] + " " + Registance2UnitList[CCLIMIndex];

                // The switch turns 45° per position from 90°, so index 3 gives 225°.
                transformGroupA.Children.Add(new RotateTransform(90 + 45 * CCLIMIndex));
                CCLIMRotarySW.RenderTransform = transformGroupA;
                CCLIMSWNo.Text = CCLIMIndex.ToString();

                // Positions 0 and 7 are the only ones where one resistor is DNP*, so the notice is
                // shown only for them.
                if (CCLIMIndex == 0 || CCLIMIndex == 7)
                {
                    DNPNotice.Visibility = Visibility.Visible;
                }
                else
                {
                    DNPNotice.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // The N/A branch leaves ConfigUnit entries and DNPNotice visibility as they were.
                transformGroupA.Children.Add(new RotateTransform(90));
                CCLIMRotarySW.RenderTransform = transformGroupA;

                SWTableList["CCLIMSW"].Value = "N/A";
                SchemResTableList["CCLIMRes1"].ConfigValue = "N/A";
                SchemResTableList["CCLIMRes2"].ConfigValue = "N/A";
                CCLIMResistance.Text = "N/A";
                CCLIMResistance2.Text = "N/A";
                CCLIMSWNo.Text = "N/A";
            }
            SWTable.Items.Refresh();
            SchemResTable.Items.Refresh();
        }



        #endregion
        #region Customer Support

        public void ChangeBoardPN(string _BoardName)
        {
            // The part number flashes only when it differs from the name already shown.
            if (SilkPN.Text != _BoardName)
            {
                AnimatePN();
            }
            SilkPN.Text = _BoardName;
            BoardPN.Text = "Board P/N: " + _BoardName;

            // This one part number selects the 9238C schematic and battery table, and any other
            // name selects the normal ones. Text already on screen is unchanged until the next
            // Description_BattCell call.
            if (_BoardName == "RTK0EUG011D09040BJ")
            {
                SchemaNormal.Visibility = Visibility.Collapsed;
                Schema9238C.Visibility = Visibility.Visible;
                BattRegistanceList = BattRegistanceList_9238C;
            }
            else
            {
                SchemaNormal.Visibility = Visibility.Visible;
                Schema9238C.Visibility = Visibility.Collapsed;
                BattRegistanceList = BattRegistanceList_WS;
            }
        }
        #endregion

        #region BB_Charger_BB_CHGConfig 功能

        

        public void Reload_Description(int _batterynum, int _current, BB_CHGModes _mode, SinkChargerCellRanges _range,string _BoardName)
        {
            ChangeBoardPN(_BoardName);
            // Board images are reset to the without-BMS view on every call, and only BMS mode
            // switches them.
            BoarcwoBMS.Visibility = Visibility.Visible;
            BoarcwBMS.Visibility = Visibility.Hidden;
            if (_mode == BB_CHGModes.Manual)
            {
                Description_CCLIM(0);
                Description_BattCell(8);
            }
            else if (_mode == BB_CHGModes.BMS)
            {
                Description_CCLIM(7);
                Description_BattCell(8);
                BoarcwoBMS.Visibility = Visibility.Hidden;
                BoarcwBMS.Visibility = Visibility.Visible;
            }
            else
            {
                // The cell count is 1-based, so 4 cells maps to switch index 3. The current maps
                // only when it is a multiple of 1000 up to 6000; for example, 3000 gives index 3,
                // while 2500 leaves the current-limit switch unchanged.
                Description_BattCell(_batterynum - 1);
                if (_current % 1000 == 0 && _current <= 6000)
                {
                    Description_CCLIM(_current / 1000);
                }
            }
        }
        #endregion

        /// <summary>
        /// Row type for SWTable, whose property setters raise no notifications.
        /// </summary>
        private class SWTableItem
        {
            public string SWName { get; set; }
            public string Value { get; set; }
        }

        private class SchemResTableItem
        {
            public string ConfigName { get; set; }
            public string ConfigValue { get; set; }
            public string ConfigUnit { get; set; }
        }
    }
}
