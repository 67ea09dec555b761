/*
 * Drives the main window: it holds the product choice, panel visibilities, list indexes, board
 * part number and button colour, and raises a change notification from every property setter that
 * has a backing field. Product_Select hides every panel and then shows the cell and all-in-one
 * panels. It also tells the questionnaire view model to switch board type: 240W for Left, 140W for
 * Right. It sets BoardIndex to 0 for Left and 1 for Right. ButtonVR and ButtonCHG are
 * auto-properties and raise no notification, so Button_Change is what makes a colour change
 * visible through ButtonBackColor.
 */
using System.Collections.ObjectModel;
using VIDWriter.Models;
using VIDWriter.Models.Configs;
using System.ComponentModel;
using ToolLib;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;


namespace VIDWriter.ViewModels
{
    class MainWindow_ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The setter notifies on every assignment, even when the value is unchanged. It starts at
        /// Right, so the 140W branch of Product_Select matches the initial state.
        /// </summary>
        public SelectedValues ProductConfig { get { return _ProductConfig; } set { _ProductConfig = value; RaisePropertyChanged("ProductConfig"); } }

        private SelectedValues _ProductConfig = SelectedValues.Right;

        public SinkChargerBoards SinkChargerBoard;

        public MainWindow_ViewModel(EPRSinkChargerFW _eprchgFW)
        {
            // The constructor copies the entries into a new collection, so later changes to the
            // board list itself do not appear in CellItems.
            CellItems = new ObservableCollection<ComboList>(BoardList.EPR_SinkChargerBoardList);
            EPR_CHG_model = _eprchgFW;
        }

        public EPRSinkChargerFW EPR_CHG_model;
        public event PropertyChangedEventHandler PropertyChanged;

        private Visibility _BB_CHG_Visibility;
        private Visibility _BB_VR_Visibility;
        private Visibility _AIO_Visibility;
        private Visibility _AIO2_Visibility;
        private Visibility _TBT_Visibility;
        private Visibility _Board_Cell_Visibility;
        private Visibility _Board_Cell2_Visibility;
        /// <summary>
        /// Only this panel starts collapsed. The other visibility fields keep the enum default,
        /// Visible, until Product_Reset runs.
        /// </summary>
        private Visibility _SinkAdapter_PN_Visibility = Visibility.Collapsed;

        private int _PowerIndex = 2;
        private ComboList _PowerItem = new ComboList("~ 140W", 140);
        private int _BoardCellIndex = 2;
        private int _BoardCellIndex2;
        private ObservableCollection<ComboList> _CellItems;

        /// <summary>
        /// This private auto-property serves as the backing store for BoardPN, and only the public
        /// BoardPN setter notifies.
        /// </summary>
        private ComboList _BoardPN { get; set; } = new ComboList("RTKA489EPRDE0000BU", 0);
        private int _BoardIndex;       
        private Brush _ButtonBackColor = new SolidColorBrush(Colors.LightGray);
        
        public Brush ButtonVR { get; set; } = new SolidColorBrush(Colors.LightGray);
        public Brush ButtonCHG { get; set; } = new SolidColorBrush(Colors.LightGray);

        /// <summary>
        /// Each visibility setter below notifies unconditionally, so Product_Reset sends one
        /// notification per panel on every call.
        /// </summary>
        public Visibility BB_CHG_Visibility
        {
            get { return _BB_CHG_Visibility; }
            set { _BB_CHG_Visibility = value; RaisePropertyChanged("BB_CHG_Visibility"); }
        }

        public Visibility BB_VR_Visibility
        {
            get { return _BB_VR_Visibility; }
            set { _BB_VR_Visibility = value; RaisePropertyChanged("BB_VR_Visibility"); }
        }

        public Visibility AIO_Visibility
        {
            get { return _AIO_Visibility; }
            set { _AIO_Visibility = value; RaisePropertyChanged("AIO_Visibility"); }
        }

        public Visibility AIO2_Visibility
        {
            get { return _AIO2_Visibility; }
            set { _AIO2_Visibility = value; RaisePropertyChanged("AIO2_Visibility"); }
        }

        public Visibility TBT_Visibility
        {
            get { return _TBT_Visibility; }
            set { _TBT_Visibility = value; RaisePropertyChanged("TBT_Visibility"); }
        }

        public Visibility Board_Cell_Visibility
        {
            get { return _Board_Cell_Visibility; }
            set { _Board_Cell_Visibility = value; RaisePropertyChanged("Board_Cell_Visibility"); }
        }

        public Visibility Board_Cell2_Visibility
        {
            get { return _Board_Cell2_Visibility; }
            set { _Board_Cell2_Visibility = value; RaisePropertyChanged("Board_Cell2_Visibility"); }
        }

        public Visibility SinkAdapter_PN_Visibility
        {
            get { return _SinkAdapter_PN_Visibility; }
            set { _SinkAdapter_PN_Visibility = value; RaisePropertyChanged("SinkAdapter_PN_Visibility"); }
        }

        public int PowerIndex
        {
            get { return _PowerIndex; }
            set { _PowerIndex = value; RaisePropertyChanged("PowerIndex"); }
        }

        public ComboList PowerItem
        {
            get { return _PowerItem; }
            set { _PowerItem = value; RaisePropertyChanged("PowerItem"); }
        }

        public int BoardCellIndex
        {
            get { return _BoardCellIndex; }
            set { _BoardCellIndex = value; RaisePropertyChanged("BoardCellIndex"); }
        }

        public int BoardCellIndex2
        {
            get { return _BoardCellIndex2; }
            set { _BoardCellIndex2 = value; RaisePropertyChanged("BoardCellIndex2"); }
        }

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ComboList BoardPN
        {
            get { return _BoardPN; }
            set { _BoardPN = value; RaisePropertyChanged("BoardPN"); }
        }

        public ObservableCollection<ComboList> CellItems
        {
            get { return _CellItems; }
            set { _CellItems = value; RaisePropertyChanged("CellItems"); }
        }

        public int BoardIndex
        {
            get { return _BoardIndex; }
            set { _BoardIndex = value; RaisePropertyChanged("BoardIndex"); }
        }

        public Brush ButtonBackColor
        {
            get { return _ButtonBackColor; }
            set { _ButtonBackColor = value; RaisePropertyChanged("ButtonBackColor"); }
        }

        /// <summary>
        /// Product_Reset runs before either branch, so panels shown for an earlier product are
        /// hidden before the new set is made visible.
        /// </summary>
        public void Product_Select(MainWindow _main)
        {
            Product_Reset();
            if (ProductConfig == SelectedValues.Left)
            {
                Product_Reset();
                Board_Cell2_Visibility = Visibility.Visible;
                AIO_Visibility = Visibility.Visible;
                // The questionnaire may not exist yet. When it does, its DataContext must be an
                // EPR_CHG_Questionnaire_ViewModel, or the cast throws InvalidCastException.
                // ChangePowerRange also refreshes that view model's mode and role through
                // Update_Manual.
                if (_main.EPR_SinkChargerQuestionanire != null)
                {
                    ((EPR_CHG_Questionnaire_ViewModel)_main.EPR_SinkChargerQuestionanire.DataContext).ChangePowerRange(EPRSinkChargerBoardTypes._240W);
                }
                BoardIndex = 0;
                return;
            }
            Product_Reset();
            Board_Cell2_Visibility = Visibility.Visible;
            AIO_Visibility = Visibility.Visible;
            if (_main.EPR_SinkChargerQuestionanire != null)
            {
                ((EPR_CHG_Questionnaire_ViewModel)_main.EPR_SinkChargerQuestionanire.DataContext).ChangePowerRange(EPRSinkChargerBoardTypes._140W);
            }
            // BoardIndex is set last, after the questionnaire has its new board type.
            BoardIndex = 1;
        }

        private void Product_Reset()
        {
            // All eight panels are collapsed here, and callers then make visible only the ones
            // their product needs.
            BB_CHG_Visibility = Visibility.Collapsed;
            BB_VR_Visibility = Visibility.Collapsed;
            AIO_Visibility = Visibility.Collapsed;
            AIO2_Visibility = Visibility.Collapsed;
            TBT_Visibility = Visibility.Collapsed;
            Board_Cell_Visibility = Visibility.Collapsed;
            Board_Cell2_Visibility = Visibility.Collapsed;
            SinkAdapter_PN_Visibility = Visibility.Collapsed;
        }
        
        /// <summary>
        /// Sets ButtonBackColor, which raises its notification, to the same brush object as
        /// ButtonCHG or ButtonVR.
        /// </summary>
        public void Button_Change()
        {
            // Left shows the CHG brush and any other value shows the VR brush.
            if (ProductConfig == SelectedValues.Left)
            {
                ButtonBackColor = ButtonCHG;
                return;
            }
            ButtonBackColor = ButtonVR;
        }
    }
}
