using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.ViewModels
{
    /// <summary>
    /// View model for the sink-adapter questionnaire over its own SinkAdapterFW.
    /// </summary>
    class BB_VR_Questionnaire_ViewModel : INotifyPropertyChanged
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
        public SinkAdapterFW model;

        public ObservableCollection<ComboList> VoltageList { get; set; }
        public ObservableCollection<ComboList> CurrentList { get; set; }
        public ComboList SelectedVoltageItem { get; set; }
        public ComboList SelectedCurrentItem { get; set; }

        public SelectedValues UsedefaultVIDPID { get; set; } = SelectedValues.Left;

        /// <summary>
        /// Null until MainWindow assigns it, so the constructor's Update_manual call shows nothing.
        /// </summary>
        public BB_VR_Manual manual;

        /// <summary>
        /// 15 V and 3 A are the switch positions the manual starts from.
        /// </summary>
        public BB_VR_Questionnaire_ViewModel()
        {
            model = new SinkAdapterFW();
            VoltageList = model.VoltageList;
            CurrentList = model.CurrentList;
            SelectedVoltageItem = VoltageList.Where(p => p.Item == "15 V").First();
            SelectedCurrentItem = CurrentList.Where(p => p.Item == "3 A").First();
        }

        public void Update_manual()
        {
            if (manual != null && SelectedVoltageItem != null && SelectedCurrentItem != null)
            {
                manual.Reload_Description(SelectedVoltageItem.Value, SelectedCurrentItem.Value, model.isBypassmode);
            }
        }

        /// <summary>
        /// Rebuilds both lists for the mode. A selection missing from its new list moves to the
        /// last entry. The lists are published before the selections, because a combo box whose
        /// list is replaced clears its selection.
        /// </summary>
        public void Change_Bypassmode(bool? isBypass)
        {
            model.isBypassmode = isBypass == true;
            model.UpdateVoltageList();
            ComboList _voltage = model.VoltageList.FirstOrDefault(p => p.Value == SelectedVoltageItem?.Value) ?? model.VoltageList.Last();
            model.UpdateCurrentList(_voltage);
            ComboList _current = model.CurrentList.FirstOrDefault(p => p.Value == SelectedCurrentItem?.Value) ?? model.CurrentList.Last();

            VoltageList = model.VoltageList;
            CurrentList = model.CurrentList;
            RaisePropertyChanged("VoltageList");
            RaisePropertyChanged("CurrentList");
            SelectedVoltageItem = _voltage;
            SelectedCurrentItem = _current;
            RaisePropertyChanged("SelectedVoltageItem");
            RaisePropertyChanged("SelectedCurrentItem");
            Update_manual();
        }

        /// <summary>
        /// Copies VID and PID into the model and asks it. Text that is not hex leaves 0, which
        /// counts as a change.
        /// </summary>
        public bool IsFwChanged()
        {
            ushort.TryParse(VID, NumberStyles.HexNumber, null, out model.VID);
            ushort.TryParse(PID, NumberStyles.HexNumber, null, out model.PID);
            return model.IsChangedFW();
        }
    }
}
