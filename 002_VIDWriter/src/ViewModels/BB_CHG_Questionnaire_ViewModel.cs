using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.ViewModels
{
    /// <summary>
    /// View model for the sink-charger questionnaire, the twin of EPR_CHG_Questionnaire_ViewModel
    /// for SinkChargerFW. The constructor creates the model and fills the lists, so no Setup call
    /// is needed.
    /// </summary>
    class BB_CHG_Questionnaire_ViewModel : INotifyPropertyChanged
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
        public SinkChargerFW model;

        public TypeC_Power_Role TypeC_Power_Role = TypeC_Power_Role.SNK;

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
        public ComboList SelectedBBCHGMode { get; set; }
        public BB_CHGModes FWmode;
        public SinkChargerCellRanges _SelectedRange = SinkChargerCellRanges._4_7S;
        /// <summary>
        /// A 4-7 cell board; BB_Charger_Manual gives D09040BJ the 2-4 cell resistor table.
        /// </summary>
        public SinkChargerBoards SinkChargerBoard = SinkChargerBoards.D09030BJ;

        public Brush CellBackGround { get; set; } = new SolidColorBrush(Colors.White);
        public Brush CurrentBackGround { get; set; } = new SolidColorBrush(Colors.White);

        public SelectedValues RoleMode { get; set; } = SelectedValues.Left;
        public SelectedValues UsedefaultVIDPID { get; set; } = SelectedValues.Left;

        public BB_Charger_Manual manual;

        public BB_CHG_Questionnaire_ViewModel()
        {
            model = new SinkChargerFW(_SelectedRange);
            CellItem = model.CellsList;
            CurrentList = model.CurrentList;
            PowerItem = model.SourceList;
            BB_CHGModes = UIConfig.BB_CHGMode;
            SelectedCellIndex = CellItem.IndexOf(CellItem.Where(p => p.Item == "4 Cells").First());
            SelectedPowerItem = PowerItem.Last();
            SelectedBBCHGMode = BB_CHGModes.Where(p => p.Item == "Board").First();
            SelectedCurrentItem = CurrentList.Where(P => P.Item == "6 A").First();
        }

        /// <summary>
        /// Copies the user's choices into the model for the current FWmode, as the EPR view model
        /// does.
        /// </summary>
        public void Update_Data()
        {
            if (FWmode == VIDWriter.Models.BB_CHGModes.Manual)
            {
                model.MaxSysVol = ManualMaxVolValue;
                model.MinSysVol = ManualMinVolValue;
                model.CCLIM = ManualCurrentValue;
                CellBackGround = new SolidColorBrush(Colors.White);
                CurrentBackGround = new SolidColorBrush(Colors.White);
                if (model.IsMaxVolWarn())
                {
                    CellBackGround = new SolidColorBrush(Colors.Yellow);
                }
                if (!model.IsMaxVolValid() || !model.IsMinVolValid() || !model.IsMaxVolHigherThanMinVol())
                {
                    CellBackGround = new SolidColorBrush(Colors.LightPink);
                }
                if (!model.IsCurrentValid())
                {
                    CurrentBackGround = new SolidColorBrush(Colors.LightPink);
                }
                RaisePropertyChanged("CellBackGround");
                RaisePropertyChanged("CurrentBackGround");
            }

            if (FWmode == VIDWriter.Models.BB_CHGModes.Board)
            {
                if (SelectedCellItem != null)
                {
                    model.MaxSysVol = 16320 / 4 * SelectedCellItem.Value;
                    model.MinSysVol = 11264 / 4 * SelectedCellItem.Value;
                }
                if (SelectedCurrentItem != null)
                {
                    model.CCLIM = SelectedCurrentItem.Value;
                }
            }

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

        public void Update_Manual()
        {
            if (SelectedBBCHGMode != null)
            {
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

            if (manual != null && SelectedCellItem != null && SelectedCurrentItem != null)
            {
                manual.Reload_Description(SelectedCellItem.Value, SelectedCurrentItem.Value, FWmode, _SelectedRange, "RTK0EUG011" + SinkChargerBoard.ToString());
            }
        }

        /// <summary>
        /// Copies VID, PID, mode and power role into the model and asks it. Text that is not hex
        /// leaves 0, which counts as a change.
        /// </summary>
        public bool IsFwChanged()
        {
            ushort.TryParse(VID, NumberStyles.HexNumber, null, out model.VID);
            ushort.TryParse(PID, NumberStyles.HexNumber, null, out model.PID);
            model.Mode = FWmode;
            model.PowerRole = TypeC_Power_Role;
            return model.IsChangedFW();
        }
    }
}
