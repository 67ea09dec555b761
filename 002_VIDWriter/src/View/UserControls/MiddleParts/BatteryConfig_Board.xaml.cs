/*
 * Lets the user pick a cell count and charge current for Board mode and derives the system voltage
 * limits from the cell value. When a child combo raises SelectionChanged,
 * ChoiceCombo_PropertyChanged multiplies the selected cell value by fixed per-cell factors into
 * SumMaxSysVol and SumMinSysVol. It also copies the selected current into Current. The limits and
 * CurrentIndex are plain fields with change notification, while the item lists, selections and
 * Current are dependency properties for binding. Each incoming notification is forwarded from this
 * control afterwards.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models.Configs;
using System.ComponentModel;
using VIDWriter.Properties;

namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// BatteryConfig_Board.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BatteryConfig_Board : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
        }
       
        #region Member Values 
        /// <summary>
        /// The initial limits equal the formulas in the handler with a cell value of 4: 4048 × 4 =
        /// 16192 and 2816 × 4 = 11264. They therefore stay consistent with a four-value cell choice
        /// until the first selection.
        /// </summary>
        int _SumMaxSysVol = 16192;
        int _CurrentIndex = 2;

    
        int _SumMinSysVol = 11264;
      
        #endregion

        #region Properties
        public BatteryConfig_Board()
        {
            InitializeComponent();
        }
        public ObservableCollection<ComboList> CellItems
        {
            get { return (ObservableCollection<ComboList>)GetValue(CellItemsProperty); }
            set { SetValue(CellItemsProperty, value); }
        }
        /// <summary>
        /// The selection handler never touches CurrentIndex. It changes only when a binding or
        /// caller sets it, and every set raises PropertyChanged.
        /// </summary>
        public int CurrentIndex
        {
            get { return _CurrentIndex; }
            set
            {
                _CurrentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }
        public int SumMaxSysVol
        {
            get { return _SumMaxSysVol; }
            set
            {
                _SumMaxSysVol = value;
                RaisePropertyChanged("SumMaxSysVol");
            }
        }
        public int SumMinSysVol
        {
            get { return _SumMinSysVol; }
            set
            {
                _SumMinSysVol = value;
                RaisePropertyChanged("SumMinSysVol");
            }
        }
        public ObservableCollection<ComboList> CurrentItems
        {
            get { return (ObservableCollection<ComboList>)GetValue(CurrentItemsProperty); }
            set { SetValue(CurrentItemsProperty, value); }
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

        public ComboList SelectedCellItem
        {
            get { return (ComboList)GetValue(SelectedCellItemProperty); }
            set { SetValue(SelectedCellItemProperty, value); }
        }

        public ComboList SelectedCurrentItem
        {
            get { return (ComboList)GetValue(SelectedCurrentItemProperty); }
            set { SetValue(SelectedCurrentItemProperty, value); }
        }
        #endregion DependencyProperty
        public static readonly DependencyProperty CellItemsProperty =
            DependencyProperty.Register("CellItems", typeof(ObservableCollection<ComboList>), typeof(BatteryConfig_Board), new PropertyMetadata(null));
        public static readonly DependencyProperty CurrentItemsProperty =
            DependencyProperty.Register("CurrentItems", typeof(ObservableCollection<ComboList>), typeof(BatteryConfig_Board), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedCellIndexProperty = DependencyProperty.Register("SelectedCellIndex", typeof(int), typeof(BatteryConfig_Board), new PropertyMetadata(2));
        /// <summary>
        /// Current starts at 2000 and keeps that value until a current item is selected.
        /// </summary>
        public static readonly DependencyProperty CurrentProperty = DependencyProperty.Register("Current", typeof(int), typeof(BatteryConfig_Board), new PropertyMetadata(2000));
        public static readonly DependencyProperty SelectedCellItemProperty = DependencyProperty.Register("SelectedCellItem",typeof(ComboList), typeof(BatteryConfig_Board), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedCurrentItemProperty = DependencyProperty.Register("SelectedCurrentItem",typeof(ComboList), typeof(BatteryConfig_Board), new PropertyMetadata(null));

        private void ChoiceCombo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SelectionChanged":
                    // The two null checks are independent. A cell choice updates the limits even
                    // if no current is selected yet, and a current choice updates Current without
                    // a cell choice.
                    if (SelectedCellItem != null)
                    {
                        // For example, a cell value of 3 gives SumMaxSysVol 12144 and SumMinSysVol
                        // 8448. Each setter raises its own PropertyChanged.
                        SumMaxSysVol = 4048 * SelectedCellItem.Value;
                        SumMinSysVol = 2816 * SelectedCellItem.Value;
                    }
                    if (SelectedCurrentItem != null)
                    {
                        // Current takes the selected item's Value as is.
                        Current = SelectedCurrentItem.Value;
                    }
                    break;

            }
            // This runs for every property name, so notifications other than SelectionChanged pass
            // through unchanged.
            RaisePropertyChanged(e.PropertyName);
        }
    }
}
