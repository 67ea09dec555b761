/*
 * Collects battery settings for a charger mode and switches which detail panel is shown. A child
 * combo's PropertyChanged event drives ChoiceCombo_PropertyChanged. On a SelectionChanged
 * notification with a mode selected, it collapses the Board, BMS and Manual panels, shows the
 * matching one and may copy a current value into Current. Lists, selections, limits and brushes
 * are dependency properties so XAML can bind to them. The three panel visibilities are plain
 * fields that announce changes through INotifyPropertyChanged. Every incoming notification is then
 * raised again from this control so an outer listener sees it.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VIDWriter.Models.Configs;
using System.ComponentModel;
using VIDWriter.Properties;


namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// BatteryConfig.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BatteryConfig : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the delegate to a local first means a subscriber removed between the null check
        /// and the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This field is left at default(Visibility), which is Visible. The Board panel therefore
        /// starts shown while BMS and Manual start collapsed.
        /// </summary>
        private Visibility _Board_Visibility;
        private Visibility _BMS_Visibility = Visibility.Collapsed;
        private Visibility _Manual_Visibility = Visibility.Collapsed;

        public BatteryConfig()
        {
            InitializeComponent();
        }

        public ObservableCollection<ComboList> CellItems
        {
            get { return (ObservableCollection<ComboList>)GetValue(CellItemsProperty); }
            set { SetValue(CellItemsProperty, value); }
        }

        public ObservableCollection<ComboList> CurrentItems
        {
            get { return (ObservableCollection<ComboList>)GetValue(CurrentItemsProperty); }
            set { SetValue(CurrentItemsProperty, value); }
        }

        public Visibility Board_Visibility
        {
            get { return _Board_Visibility; }
            // The setter raises PropertyChanged on every assignment, even when the value is
            // unchanged. The same holds for the two visibility properties below.
            set
            {
                _Board_Visibility = value;
                RaisePropertyChanged("Board_Visibility");
            }
        }

        public Visibility BMS_Visibility
        {
            get { return _BMS_Visibility; }
            set
            {
                _BMS_Visibility = value;
                RaisePropertyChanged("BMS_Visibility");
            }
        }

        public Visibility Manual_Visibility
        {
            get { return _Manual_Visibility; }
            set
            {
                _Manual_Visibility = value;
                RaisePropertyChanged("Manual_Visibility");
            }
        }
        public ComboList SelectedBBCHGMode
        {
            get { return (ComboList)GetValue(SelectedBBCHGModeProperty); }
            set { SetValue(SelectedBBCHGModeProperty, value); }
        }

        public ObservableCollection<ComboList> BBCHGItems
        {
            get { return (ObservableCollection<ComboList>)GetValue(BBCHGItemsProperty); }
            set { SetValue(BBCHGItemsProperty, value); }
        }
        public ComboList SelectedCellItem
        {
            get { return (ComboList)GetValue(SelectedCellItemProperty); }
            set { SetValue(SelectedCellItemProperty, value); }
        }

        public int SelectedCellIndex
        {
            get { return (int)GetValue(SelectedCellIndexProperty); }
            set { SetValue(SelectedCellIndexProperty, value); }
        }

        public int Current
        {
            get { return (int)GetValue(CurrentProperty); }
            set { SetValue(CurrentProperty, value); }
        }

        public ComboList SelectedCurrentItem
        {
            get { return (ComboList)GetValue(SelectedCurrentItemProperty); }
            set { SetValue(SelectedCurrentItemProperty, value); }
        }

        public int ManualMaxVolValue
        {
            get { return (int)GetValue(ManualMaxVolValueProperty); }
            set { SetValue(ManualMaxVolValueProperty, value); }
        }

        public int ManualMinVolValue
        {
            get { return (int)GetValue(ManualMinVolValueProperty); }
            set { SetValue(ManualMinVolValueProperty, value); }
        }

        public int ManualCurrentValue
        {
            get { return (int)GetValue(ManualCurrentValueProperty); }
            set { SetValue(ManualCurrentValueProperty, value); }
        }

        public Brush CellBackGround
        {
            get { return (Brush)GetValue(CellBackGroundProperty); }
            set { SetValue(CellBackGroundProperty, value); }
        }

        public Brush CurrentBackGround
        {
            get { return (Brush)GetValue(CurrentBackGroundProperty); }
            set { SetValue(CurrentBackGroundProperty, value); }
        }

        /// <summary>
        /// A plain property with no change notification. Its value, 0 unless set, is copied into
        /// Current only when Board mode is selected.
        /// </summary>
        public int BoardCurrentValue { get; set; }
    
        public static readonly DependencyProperty CellItemsProperty =
            DependencyProperty.Register("CellItems", typeof(ObservableCollection<ComboList>), typeof(BatteryConfig), new PropertyMetadata(null));
        public static readonly DependencyProperty CurrentItemsProperty =
            DependencyProperty.Register("CurrentItems", typeof(ObservableCollection<ComboList>), typeof(BatteryConfig), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedBBCHGModeProperty =
            DependencyProperty.Register("SelectedBBCHGMode", typeof(ComboList), typeof(BatteryConfig), new PropertyMetadata(null));
        public static readonly DependencyProperty BBCHGItemsProperty =
            DependencyProperty.Register("BBCHGItems", typeof(ObservableCollection<ComboList>), typeof(BatteryConfig), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedCellItemProperty =
            DependencyProperty.Register("SelectedCellItem", typeof(ComboList), typeof(BatteryConfig), new PropertyMetadata(null));
        /// <summary>
        /// The default index here is 3, whereas BatteryConfig_Board registers its own
        /// SelectedCellIndex default of 2.
        /// </summary>
        public static readonly DependencyProperty SelectedCellIndexProperty = DependencyProperty.Register("SelectedCellIndex", typeof(int), typeof(BatteryConfig), new PropertyMetadata(3));
        public static readonly DependencyProperty CurrentProperty = DependencyProperty.Register("Current", typeof(int), typeof(BatteryConfig), new PropertyMetadata(0));
        public static readonly DependencyProperty SelectedCurrentItemProperty = DependencyProperty.Register("SelectedCurrentItem", typeof(ComboList), typeof(BatteryConfig), new PropertyMetadata(null));

        /// <summary>
        /// These defaults follow the per-cell factors that BatteryConfig_Board uses: 16192 equals
        /// 4048 × 4 and 11264 equals 2816 × 4, i.e. a cell value of 4. The 3000 default below is
        /// what Manual mode copies into Current.
        /// </summary>
        public static readonly DependencyProperty ManualMaxVolValueProperty = DependencyProperty.Register("ManualMaxVolValue", typeof(int), typeof(BatteryConfig), new PropertyMetadata(16192));
        public static readonly DependencyProperty ManualMinVolValueProperty = DependencyProperty.Register("ManualMinVolValue", typeof(int), typeof(BatteryConfig), new PropertyMetadata(11264));
        public static readonly DependencyProperty ManualCurrentValueProperty = DependencyProperty.Register("ManualCurrentValue", typeof(int), typeof(BatteryConfig), new PropertyMetadata(3000));
        /// <summary>
        /// The brush in the metadata is created once at registration. Every BatteryConfig instance
        /// shares that same default object until a value is set locally.
        /// </summary>
        public static readonly DependencyProperty CellBackGroundProperty =
          DependencyProperty.Register("CellBackGround", typeof(Brush), typeof(BatteryConfig), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        public static readonly DependencyProperty CurrentBackGroundProperty =
          DependencyProperty.Register("CurrentBackGround", typeof(Brush), typeof(BatteryConfig), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        private void ChoiceCombo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a SelectionChanged notification with a mode chosen changes the panels. Any
            // other property name, or a null mode, skips straight to forwarding.
            if (e.PropertyName == "SelectionChanged" && SelectedBBCHGMode != null)
            {
                // Collapsing all three first leaves at most one panel visible afterwards. A mode
                // value that matches no case leaves all three collapsed.
                Board_Visibility = Visibility.Collapsed;
                BMS_Visibility = Visibility.Collapsed;
                Manual_Visibility = Visibility.Collapsed;
                switch (SelectedBBCHGMode.Value)
                {
                    case (int)Models.BB_CHGModes.Board:
                        Board_Visibility = Visibility.Visible;
                        // Board mode loads BoardCurrentValue, while BMS mode leaves Current at
                        // whatever it held. For example, choosing Manual with defaults sets
                        // Current to 3000, and switching to BMS then keeps 3000.
                        Current = BoardCurrentValue;
                        break;
                    case (int)Models.BB_CHGModes.BMS:
                        BMS_Visibility = Visibility.Visible;
                        break;
                    case (int)Models.BB_CHGModes.Manual:
                        Manual_Visibility = Visibility.Visible;
                        Current = ManualCurrentValue;
                        break;
                }
            }
            // Re-raises the incoming property name from this control, whether or not the panels
            // changed.
            RaisePropertyChanged(e.PropertyName);
        }
      

    }
}
