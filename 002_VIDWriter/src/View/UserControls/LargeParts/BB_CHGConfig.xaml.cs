/*
 * Holds the settings for one configuration panel as WPF dependency properties that a XAML view and
 * its parent can bind to: item lists for combo boxes, the selected entry of each, VID/PID strings,
 * integer values and two background brushes. The properties only store values. None has a change
 * callback or coercion, so any check on them, such as matching a selected item to its list, must
 * happen in whatever sets them. Two handlers forward a PropertyChanged event from another object
 * by re-raising it with the same property name on this control, so a listener on this control sees
 * the change without subscribing to the sender.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.LargeParts
{
    /// <summary>
    /// BB_CHGConfig.xaml에 대한 상호 작용 논리 입니다.
    /// </summary>
    public partial class BB_CHGConfig : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// InitializeComponent loads the XAML markup for this control and must run before any named
        /// element from that markup is used.
        /// </summary>
        public BB_CHGConfig()
        {
            InitializeComponent();
        }

        #region BB_CHG 

        /// <summary>
        /// Each Register call ties a property name to storage owned by the WPF property system. The
        /// string must match the wrapper's name exactly, or XAML bindings that use the name will
        /// not find it. Properties registered without PropertyMetadata start as null for lists and
        /// items and as 0 for int.
        /// </summary>
        public static readonly DependencyProperty BBCHGItemsProperty = DependencyProperty.Register("BBCHGItems", typeof(ObservableCollection<ComboList>), typeof(BB_CHGConfig));
        public static readonly DependencyProperty CurrentValueProperty = DependencyProperty.Register("CurrentValue", typeof(int), typeof(BB_CHGConfig));
        public static readonly DependencyProperty SelectedBBCHGModeProperty = DependencyProperty.Register("SelectedBBCHGMode", typeof(ComboList), typeof(BB_CHGConfig));
        /// <summary>
        /// VID defaults to "FFFF" and PID to "0000", the same pair that the VIDPID control restores
        /// when its Usedefault is Left.
        /// </summary>
        public static readonly DependencyProperty VIDProperty = DependencyProperty.Register("VID", typeof(string), typeof(BB_CHGConfig), new PropertyMetadata("FFFF"));
        public static readonly DependencyProperty PIDProperty = DependencyProperty.Register("PID", typeof(string), typeof(BB_CHGConfig), new PropertyMetadata("0000"));
        public static readonly DependencyProperty CurrentItemsProperty = DependencyProperty.Register("CurrentItems", typeof(ObservableCollection<ComboList>), typeof(BB_CHGConfig));
        public static readonly DependencyProperty SelectedCurrentItemProperty = DependencyProperty.Register("SelectedCurrentItem", typeof(ComboList), typeof(BB_CHGConfig));
        public static readonly DependencyProperty CellItemsProperty = DependencyProperty.Register("CellItems", typeof(ObservableCollection<ComboList>), typeof(BB_CHGConfig));
        public static readonly DependencyProperty SelectedCellItemProperty = DependencyProperty.Register("SelectedCellItem", typeof(ComboList), typeof(BB_CHGConfig));
        /// <summary>
        /// SelectedCellIndex and SelectedPowerIndex start at 0. Nothing here checks them against
        /// the item counts, so an empty or null list leaves the index pointing at no item.
        /// </summary>
        public static readonly DependencyProperty SelectedCellIndexProperty = DependencyProperty.Register("SelectedCellIndex", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(0));
        public static readonly DependencyProperty PowerItemProperty = DependencyProperty.Register("PowerItem", typeof(ObservableCollection<ComboList>), typeof(BB_CHGConfig));
        public static readonly DependencyProperty SelectedPowerIndexProperty = DependencyProperty.Register("SelectedPowerIndex", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(0));
        /// <summary>
        /// These are the starting values for the manual voltage and current fields. They are plain
        /// ints with no range check, so any bound value is stored as given, including a min above
        /// the max.
        /// </summary>
        public static readonly DependencyProperty ManualMaxVolValueProperty = DependencyProperty.Register("ManualMaxVolValue", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(16192));
        public static readonly DependencyProperty ManualMinVolValueProperty = DependencyProperty.Register("ManualMinVolValue", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(11264));
        public static readonly DependencyProperty ManualCurrentValueProperty = DependencyProperty.Register("ManualCurrentValue", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(3000));
        public static readonly DependencyProperty CurrentProperty = DependencyProperty.Register("Current", typeof(int), typeof(BB_CHGConfig), new PropertyMetadata(3000));
        /// <summary>
        /// Each brush default is one SolidColorBrush created when the property is registered, so
        /// every instance that has not set its own brush starts from that same object.
        /// </summary>
        public static readonly DependencyProperty CellBackGroundProperty = DependencyProperty.Register("CellBackGround", typeof(Brush), typeof(BB_CHGConfig), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        public static readonly DependencyProperty CurrentBackGroundProperty = DependencyProperty.Register("CurrentBackGround", typeof(Brush), typeof(BB_CHGConfig), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        /// <summary>
        /// RoleMode and UsedefaultVIDPID start at Left, matching the defaults of
        /// RoleConfig.RoleMode and VIDPID.Usedefault.
        /// </summary>
        public static readonly DependencyProperty RoleModeProperty = DependencyProperty.Register("RoleMode", typeof(SelectedValues), typeof(BB_CHGConfig), new PropertyMetadata(SelectedValues.Left));
        public static readonly DependencyProperty SelectedPowerItemProperty = DependencyProperty.Register("SelectedPowerItem", typeof(ComboList), typeof(BB_CHGConfig));
        public static readonly DependencyProperty UsedefaultVIDPIDProperty = DependencyProperty.Register("UsedefaultVIDPID", typeof(SelectedValues), typeof(BB_CHGConfig), new PropertyMetadata(SelectedValues.Left));

        /// <summary>
        /// The wrappers below only call GetValue and SetValue. Bindings from XAML go through the
        /// property system directly and skip these accessors, so logic added inside a setter would
        /// not run for bound changes.
        /// </summary>
        public ObservableCollection<ComboList> BBCHGItems
        {
            get => (ObservableCollection<ComboList>)GetValue(BBCHGItemsProperty);
            set => SetValue(BBCHGItemsProperty, value);
        }

        public int CurrentValue
        {
            get => (int)GetValue(CurrentValueProperty);
            set => SetValue(CurrentValueProperty, value);
        }

        public ComboList SelectedBBCHGMode
        {
            get => (ComboList)GetValue(SelectedBBCHGModeProperty);
            set => SetValue(SelectedBBCHGModeProperty, value);
        }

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

        public ObservableCollection<ComboList> CurrentItems
        {
            get => (ObservableCollection<ComboList>)GetValue(CurrentItemsProperty);
            set => SetValue(CurrentItemsProperty, value);
        }

        public ComboList SelectedCurrentItem
        {
            get => (ComboList)GetValue(SelectedCurrentItemProperty);
            set => SetValue(SelectedCurrentItemProperty, value);
        }

        public ObservableCollection<ComboList> CellItems
        {
            get => (ObservableCollection<ComboList>)GetValue(CellItemsProperty);
            set => SetValue(CellItemsProperty, value);
        }

        public ComboList SelectedCellItem
        {
            get => (ComboList)GetValue(SelectedCellItemProperty);
            set => SetValue(SelectedCellItemProperty, value);

        }

        public int SelectedCellIndex
        {
            get { return (int)GetValue(SelectedCellIndexProperty); }
            set { SetValue(SelectedCellIndexProperty, value); }
        }

        public ObservableCollection<ComboList> PowerItem
        {
            get => (ObservableCollection<ComboList>)GetValue(PowerItemProperty);
            set => SetValue(PowerItemProperty, value);
        }

        public int SelectedPowerIndex
        {
            get { return (int)GetValue(SelectedPowerIndexProperty); }
            set { SetValue(SelectedPowerIndexProperty, value); }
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

        public int Current
        {
            get { return (int)GetValue(CurrentProperty); }
            set { SetValue(CurrentProperty, value); }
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

        public SelectedValues RoleMode
        {
            get { return (SelectedValues)GetValue(RoleModeProperty); }
            set { SetValue(RoleModeProperty, value); }
        }

        public ComboList SelectedPowerItem
        {
            get => (ComboList)GetValue(SelectedPowerItemProperty);
            set
            {
                SetValue(SelectedPowerItemProperty, value);
            }
        }

        public SelectedValues UsedefaultVIDPID
        {
            get => (SelectedValues)GetValue(UsedefaultVIDPIDProperty);
            set => SetValue(UsedefaultVIDPIDProperty, value);
        }

        #endregion

        /// <summary>
        /// Re-raises the sender's PropertyChanged on this control with the same property name. It
        /// ignores which object sent it and reads none of the sender's values into this control's
        /// properties.
        /// </summary>
        private void BatteryConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Does the same forwarding as the handler above. The two differ only by name, so they can
        /// be attached to different senders while producing identical events.
        /// </summary>
        private void RoleConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this control as the sender and does nothing when no one has
        /// subscribed. It is virtual so a derived control can add work around each notification.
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
