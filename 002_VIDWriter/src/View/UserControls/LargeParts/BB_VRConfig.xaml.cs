/*
 * Exposes a set of output settings as WPF dependency properties for XAML binding: VID/PID strings,
 * an integer voltage and current, the lists offered for each, and the selected list entry for
 * each. The integer and the selected item for each quantity are stored separately, and nothing
 * here keeps them in step, so code that changes one must update the other itself. One handler
 * forwards a PropertyChanged from another object under the same property name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.LargeParts
{
    /// <summary>
    /// BB_VRConfig.xaml에 대한 상호 작용 논리 입니다.
    /// </summary>
    public partial class BB_VRConfig : UserControl, INotifyPropertyChanged
    {
        public BB_VRConfig()
        {
            InitializeComponent();
        }

        #region BB_VR

        public static readonly DependencyProperty VIDProperty = DependencyProperty.Register("VID", typeof(string), typeof(BB_VRConfig), new PropertyMetadata("FFFF"));
        public static readonly DependencyProperty PIDProperty = DependencyProperty.Register("PID", typeof(string), typeof(BB_VRConfig), new PropertyMetadata("0000"));
        /// <summary>
        /// OutputVoltage starts at 15000 and OutputCurrent at 3000. These are the same numbers
        /// carried by the default SelectedVoltageItem and SelectedCurrentItem below, so the int and
        /// the item agree until one of them is set.
        /// </summary>
        public static readonly DependencyProperty OutputVoltageProperty = DependencyProperty.Register("OutputVoltage", typeof(int), typeof(BB_VRConfig), new PropertyMetadata(15000));
        public static readonly DependencyProperty VoltageListProperty = DependencyProperty.Register("VoltageList", typeof(ObservableCollection<ComboList>), typeof(BB_VRConfig));
        public static readonly DependencyProperty OutputCurrentProperty = DependencyProperty.Register("OutputCurrent", typeof(int), typeof(BB_VRConfig), new PropertyMetadata(3000));
        public static readonly DependencyProperty CurrentListProperty = DependencyProperty.Register("CurrentList", typeof(ObservableCollection<ComboList>), typeof(BB_VRConfig));
        /// <summary>
        /// UsedefaultVIDPID starts at Left, the state in which VIDPID resets its pair to "FFFF" and
        /// "0000".
        /// </summary>
        public static readonly DependencyProperty UsedefaultVIDPIDProperty = DependencyProperty.Register("UsedefaultVIDPID", typeof(SelectedValues), typeof(BB_VRConfig), new PropertyMetadata(SelectedValues.Left));
        /// <summary>
        /// These default ComboList objects are built once at registration and are the shared
        /// starting value of every BB_VRConfig instance. They are not taken from VoltageList or
        /// CurrentList, which start as null.
        /// </summary>
        public static readonly DependencyProperty SelectedVoltageItemProperty = DependencyProperty.Register("SelectedVoltageItem", typeof(ComboList), typeof(BB_VRConfig), new PropertyMetadata(new ComboList("15V", 15000)));
        public static readonly DependencyProperty SelectedCurrentItemProperty = DependencyProperty.Register("SelectedCurrentItem", typeof(ComboList), typeof(BB_VRConfig), new PropertyMetadata(new ComboList("3A", 3000)));


        public string VID
        {
            get => (string)GetValue(VIDProperty);
            set => SetValue(VIDProperty, value);
        }

        public string PID
        {
            get => (string)GetValue(PIDProperty);
            set => SetValue(PIDProperty, value);
        }


        public int OutputVoltage
        {
            get => (int)GetValue(OutputVoltageProperty);
            set => SetValue(OutputVoltageProperty, value);
        }

        public ObservableCollection<ComboList> VoltageList
        {
            get => (ObservableCollection<ComboList>)GetValue(VoltageListProperty);
            set => SetValue(VoltageListProperty, value);
        }

        public int OutputCurrent
        {
            get => (int)GetValue(OutputCurrentProperty);
            set => SetValue(OutputCurrentProperty, value);
        }

        public ObservableCollection<ComboList> CurrentList
        {
            get => (ObservableCollection<ComboList>)GetValue(CurrentListProperty);
            set => SetValue(CurrentListProperty, value);
        }

        public SelectedValues UsedefaultVIDPID
        {
            get => (SelectedValues)GetValue(UsedefaultVIDPIDProperty);
            set => SetValue(UsedefaultVIDPIDProperty, value);
        }

        public ComboList SelectedVoltageItem
        {
            get => (ComboList)GetValue(SelectedVoltageItemProperty);
            set => SetValue(SelectedVoltageItemProperty, value);
        }

        public ComboList SelectedCurrentItem
        {
            get => (ComboList)GetValue(SelectedCurrentItemProperty);
            set => SetValue(SelectedCurrentItemProperty, value);
        }

        #endregion

        /// <summary>
        /// Re-raises the sender's PropertyChanged on this control with the same name. It does not
        /// copy any of the sender's values into this control's properties.
        /// </summary>
        private void DCDCConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies listeners with this control as the sender and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
