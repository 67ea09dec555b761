/*
 * Collects the answers of the sink-charger questionnaire and pushes them into an EPRSinkChargerFW
 * model that builds the firmware image. Setup must run first, because the constructor does no work
 * and every other method reads model. Update_Manual turns the selected charge-mode entry into
 * FWmode and the role switch into a power role. Update_Data then copies voltage and current limits
 * into the model according to FWmode, colours the input fields in Manual mode and rebuilds the
 * source-power list. GenROMFW calls Update_Data, sets VID/PID and roles, checks Manual values, and
 * asks the model to generate only when nothing was found invalid.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using VIDWriter.Models;
using VIDWriter.Models.Configs;
using System.ComponentModel;
using ToolLib;
using System.Windows;
using System.Windows.Media;
using System.Dynamic;

namespace VIDWriter.ViewModels
{
    class EPR_CHG_Questionnaire_ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string VID { get; set; } = "FFFF";
        public string PID { get; set; } = "0000";
        public EPRSinkChargerFW model;

        public TypeC_Power_Role TypeC_Power_Role = TypeC_Power_Role.SNK;
        public TypeC_Data_Role TypeC_Data_Role = TypeC_Data_Role.DFP;

        public ComboList SRCPower { get; set; }
        public ObservableCollection<ComboList> PowerItem { get; set; }
        public ObservableCollection<ComboList> CellItem { get; set; }
        public ObservableCollection<ComboList> CurrentList { get; set; }
        public ObservableCollection<ComboList> BB_CHGModes { get; set; }
        public ComboList SelectedCellItem { get; set; }

        public int SelectedCellIndex { get; set; }
        public int SelectedPowerIndex { get; set; }

        public ComboList SelectedCurrentItem { get; set; }
        public ComboList SelectedPowerItem { get; set; }        
        public int ManualMaxVolValue { get; set; } = 16192;
        public int ManualMinVolValue { get; set; } = 11264;
        public int ManualCurrentValue { get; set; } = 3000;
        public ComboList SelectedBBCHGMode { get; set; } = new ComboList("Board", 0);
        public BB_CHGModes FWmode;
        public SinkChargerCellRanges _SelectedRange = SinkChargerCellRanges._4_7S;

        public Brush CellBackGround { get; set; } = new SolidColorBrush(Colors.White);
        public Brush CurrentBackGround { get; set; } = new SolidColorBrush(Colors.White);

        public SelectedValues RoleMode { get; set; } = SelectedValues.Left;
        public SelectedValues UsedefaultVIDPID { get; set; } = SelectedValues.Left;

        public All_in_one_board_Manual manual;

        /// <summary>
        /// The model argument is not kept here, so model and the lists stay null until Setup is
        /// called.
        /// </summary>
        public EPR_CHG_Questionnaire_ViewModel(EPRSinkChargerFW _model)
        {
        }

        public void Setup(EPRSinkChargerFW _model)
        {
            model = _model;
            CellItem = model.CellsList;
            CurrentList = model.CurrentList;
            PowerItem = model.SourceList;
            BB_CHGModes = UIConfig.BB_CHGMode;
            // Each First() throws InvalidOperationException when no entry carries the expected
            // text, and Last() throws on an empty source list, so the model lists must contain "4
            // Cells", "6 A" and at least one power entry, and UIConfig.BB_CHGMode must contain
            // "Board".
            SelectedCellIndex = CellItem.IndexOf(CellItem.Where(p => p.Item == "4 Cells").First());
            SelectedPowerItem = PowerItem.Last();
            SelectedBBCHGMode = BB_CHGModes.Where(p => p.Item == "Board").First();
            SelectedCurrentItem = CurrentList.Where(P => P.Item == "6 A").First();
            // These selections are auto-properties that raise nothing themselves, so one
            // notification is sent after all of them are assigned.
            RaisePropertyChanged("");
        }

        public void Update_Data()
        {
            // Manual mode writes the typed values into the model first, because the validity
            // checks below read them back from the model.
            if (FWmode == VIDWriter.Models.BB_CHGModes.Manual)
            {
                model.MaxSysVol = ManualMaxVolValue;
                model.MinSysVol = ManualMinVolValue;
                model.CCLIM = ManualCurrentValue;
                // Both fields are reset to white on every call, so a colour from an earlier
                // invalid entry does not stay once the value is fixed.
                CellBackGround = new SolidColorBrush(Colors.White);
                CurrentBackGround = new SolidColorBrush(Colors.White);
                if (model.IsMaxVolWarn())
                {
                    CellBackGround = new SolidColorBrush(Colors.Yellow);
                }
                // This test runs after the warning test, so an invalid value shows pink even when
                // it would also warn yellow.
                if (!model.IsMaxVolValid() || !model.IsMinVolValid() || !model.IsMaxVolHigherThanMinVol())
                {
                    CellBackGround = new SolidColorBrush(Colors.LightPink);
                }
                if (!model.IsCurrentValid())
                {
                    CurrentBackGround = new SolidColorBrush(Colors.LightPink);
                }
                // The background brushes are auto-properties, so their bindings only refresh
                // through these explicit notifications.
                RaisePropertyChanged("CellBackGround");
                RaisePropertyChanged("CurrentBackGround");
            }
        
            // In BMS mode neither branch runs and the model keeps whatever limits it already had.
            if (FWmode == VIDWriter.Models.BB_CHGModes.Board)
            {
                if (SelectedCellItem != null)
                {
                    // Integer division happens before the multiply: 16320 / 4 = 4080 and 11264 / 4
                    // = 2816, so a cell Value of 4 gives 16320 and 11264.
                    model.MaxSysVol = 16320 / 4 * SelectedCellItem.Value;
                    model.MinSysVol = 11264 / 4 * SelectedCellItem.Value;
                }
                if (SelectedCurrentItem != null)
                {
                    model.CCLIM = SelectedCurrentItem.Value;
                }
            }

            // The list is replaced only when its length changes, and then the last entry is
            // selected. A new list of the same length keeps the old items. Before Setup, PowerItem
            // is null and nothing is replaced.
            ObservableCollection<ComboList> _PDOlist = model.UpdateSourceList(FWmode);
            if (PowerItem != null)
            {
                if (PowerItem.Count() != _PDOlist.Count())
                {
                    PowerItem = new ObservableCollection<ComboList>();
                    foreach (ComboList _com in _PDOlist)
                    {
                        PowerItem.Add(_com);
                    }
                    RaisePropertyChanged("PowerItem");
                    SelectedPowerIndex = PowerItem.Count() - 1;
                    RaisePropertyChanged("SelectedPowerIndex");
                }
            }
        }

        public void ChangePowerRange(EPRSinkChargerBoardTypes _boardtype)
        {
            model.UpdateBoardType(_boardtype);
            Update_Manual();
        }

        public void Update_Manual()
        {
            if (SelectedBBCHGMode != null)
            {
                // Values other than 0, 1 and 2, or a null selection, leave FWmode as it was.
                switch (SelectedBBCHGMode.Value)
                {
                    case 0:
                        FWmode = VIDWriter.Models.BB_CHGModes.Board; break;
                    case 1:
                        FWmode = VIDWriter.Models.BB_CHGModes.BMS; break;
                    case 2:
                        FWmode = VIDWriter.Models.BB_CHGModes.Manual; break;
                }
            }

            if (RoleMode == SelectedValues.Left)
            {
                TypeC_Power_Role = TypeC_Power_Role.SNK;
            }
            else
            {
                TypeC_Power_Role = TypeC_Power_Role.DRP;
            }

            // The manual panel's description is reloaded only when the panel exists and both a
            // cell entry and a current entry are selected.
            if (manual != null && SelectedCellItem != null && SelectedCurrentItem != null)
            {
                manual.Reload_Description(SelectedCellItem.Value, SelectedCurrentItem.Value, FWmode, model.boardtype, TypeC_Power_Role);
            }
        }
        

        /// <summary>
        /// Update_Data runs first so that the model holds the current limits before they are
        /// checked and used.
        /// </summary>
        public void GenROMFW()
        {
            Update_Data();
            bool isInvalid = false;
            bool isWarn = false;
            InvalidVaulueMsgBox _invalidVaulueMsgBox = new InvalidVaulueMsgBox();
            WarnValueMsgBox _warnValueMsgBox = new WarnValueMsgBox();

            if (UsedefaultVIDPID == SelectedValues.Right)
            {
                // Hex parsing maps "1A2B" to 0x1A2B. Text that is not hex throws FormatException,
                // and a value above FFFF throws OverflowException.
                model.VID = ushort.Parse(VID, NumberStyles.HexNumber);
                model.PID = ushort.Parse(PID, NumberStyles.HexNumber);
            }
            else
            {
                model.VID = 0xFFFF;
                model.PID = 0x0000;
            }

            // The Right role setting makes the device dual-role and needs a source wattage.
            // Without a power selection the build is marked invalid.
            if (RoleMode == SelectedValues.Right)
            {
                if (SelectedPowerItem != null)
                {
                    model.MaxSRCWattage = SelectedPowerItem.Value;
                    model.DataRole = TypeC_Data_Role.DRD;
                    model.PowerRole = TypeC_Power_Role.DRP;
                }
                else
                {
                    isInvalid = true;
                }
            }
            else
            {
                model.DataRole = TypeC_Data_Role.UFP;
                model.PowerRole = TypeC_Power_Role.SNK;
                model.MaxSRCWattage = 0;
            }

            // Range checks run only in Manual mode, since only there do the limits come from free
            // input.
            if (FWmode == VIDWriter.Models.BB_CHGModes.Manual)
            {
                if (!model.IsMaxVolValid())
                {
                    _invalidVaulueMsgBox.AddInvalidVaulueMsgBox(model.MaxSysVolRange);
                    isInvalid = true;
                }
                if (!model.IsMinVolValid())
                {
                    _invalidVaulueMsgBox.AddInvalidVaulueMsgBox(model.MinSysVolRange);
                    isInvalid = true;
                }
                if (!model.IsCurrentValid())
                {
                    _invalidVaulueMsgBox.AddInvalidVaulueMsgBox(model.CCLIMRange);
                    isInvalid = true;
                }
                if (model.IsMaxVolWarn())
                {
                    _warnValueMsgBox.AddWarnVaulueMsgBox(model.MaxSysVolRange);
                    isWarn = true;
                }
            }

            // Any invalid value stops generation. A warning only shows its message, and generation
            // continues afterwards.
            if (isInvalid)
            {
                _invalidVaulueMsgBox.ShowInvalidVaulueMsgBox();
            }
            else
            {
                if (isWarn)
                {
                    _warnValueMsgBox.ShowWarnVaulueMsgBox();
                }
                // The model mode is set just before generation, so an aborted run does not change
                // it.
                model.Mode = FWmode;
                model.GenROMFW();                
            }
                
        }
    }
}
