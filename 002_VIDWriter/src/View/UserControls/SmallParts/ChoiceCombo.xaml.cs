using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.SmallParts
{
    /// <summary>
    /// A combo box of ComboList items. PropertyChanged("SelectionChanged") is raised once the new
    /// selection has reached the bindings of SelectedItem and SelectedIndex.
    /// </summary>
    public partial class ChoiceCombo : UserControl, INotifyPropertyChanged
    {
        public ChoiceCombo()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<ComboList>), typeof(ChoiceCombo));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(ComboList), typeof(ChoiceCombo));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ChoiceCombo), new PropertyMetadata(-1));

        public ObservableCollection<ComboList> ItemsSource
        {
            get => (ObservableCollection<ComboList>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ComboList SelectedItem
        {
            get => (ComboList)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        /// <summary>
        /// The combo box updates SelectedItem and SelectedIndex, and through them their sources,
        /// before it raises SelectionChanged.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RaisePropertyChanged("SelectionChanged");
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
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
