/*
 * A WPF user control that exposes a voltage list, a current list and the selected item of each as
 * dependency properties, so a parent can bind both choices. Its selection handler raises
 * PropertyChanged with the name "SelectionChanged", which names no property here, so listeners
 * must match that string rather than read a changed value.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// Output voltage and current of the DC/DC converter. PropertyChanged("SelectionChanged") is
    /// raised once a new selection has reached its bindings.
    /// </summary>
    public partial class DCDCConfig : UserControl, INotifyPropertyChanged
    {
        public DCDCConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered without metadata, so each property defaults to null and binds one-way by
        /// default; a binding that must write the selected items back needs Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty VoltageListProperty = DependencyProperty.Register("VoltageList", typeof(ObservableCollection<ComboList>), typeof(DCDCConfig));
        public static readonly DependencyProperty SelectedVoltageItemProperty = DependencyProperty.Register("SelectedVoltageItem", typeof(ComboList), typeof(DCDCConfig));
        public static readonly DependencyProperty CurrentListProperty = DependencyProperty.Register("CurrentList", typeof(ObservableCollection<ComboList>), typeof(DCDCConfig));
        public static readonly DependencyProperty SelectedCurrentItemProperty = DependencyProperty.Register("SelectedCurrentItem", typeof(ComboList), typeof(DCDCConfig));

        /// <summary>
        /// These wrappers only cast GetValue, so they return null until a value is set or bound.
        /// </summary>
        public ObservableCollection<ComboList> VoltageList
        {
            get => (ObservableCollection<ComboList>)GetValue(VoltageListProperty);
            set => SetValue(VoltageListProperty, value);
        }

        public ComboList SelectedVoltageItem
        {
            get => (ComboList)GetValue(SelectedVoltageItemProperty);
            set => SetValue(SelectedVoltageItemProperty, value);
        }

        public ObservableCollection<ComboList> CurrentList
        {
            get => (ObservableCollection<ComboList>)GetValue(CurrentListProperty);
            set => SetValue(CurrentListProperty, value);
        }

        public ComboList SelectedCurrentItem
        {
            get => (ComboList)GetValue(SelectedCurrentItemProperty);
            set => SetValue(SelectedCurrentItemProperty, value);
        }

        /// <summary>
        /// The event arguments are ignored, so one notification is raised per change without saying
        /// which list changed or what was chosen.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RaisePropertyChanged("SelectionChanged");
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed.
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
