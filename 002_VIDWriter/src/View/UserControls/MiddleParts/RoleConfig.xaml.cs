/*
 * Lets a user pick a power entry and a role mode, and derives two display values from them. Each
 * time TwoChoiceRadio_PropertyChanged runs, it sets RoleMode_Visibility to Visible only when
 * RoleMode is not Left, and it tints RoleMode_BackGround light pink when PowerItem exists but is
 * empty. It then forwards the event name. RoleMode_Visibility is an ordinary property that
 * notifies through INotifyPropertyChanged, while the other values are dependency properties bound
 * from XAML.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using VIDWriter.Models;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// RoleConfig.xaml에 대한 상호 작용 논리 입니다.
    /// </summary>
    public partial class RoleConfig : UserControl, INotifyPropertyChanged
    {
        public RoleConfig()
        {
            InitializeComponent();
        }
        #region LPM / HPM Config


        public static readonly DependencyProperty PowerItemProperty = DependencyProperty.Register("PowerItem", typeof(ObservableCollection<ComboList>), typeof(RoleConfig));
        public static readonly DependencyProperty SelectedPowerItemProperty = DependencyProperty.Register("SelectedPowerItem", typeof(ComboList), typeof(RoleConfig));
        public static readonly DependencyProperty RoleMode_BackGroundProperty = DependencyProperty.Register("RoleMode_BackGround", typeof(SolidColorBrush), typeof(RoleConfig), new PropertyMetadata(new SolidColorBrush(Colors.White)));
        public static readonly DependencyProperty SelectedPowerIndexProperty = DependencyProperty.Register("SelectedPowerIndex", typeof(int), typeof(RoleConfig), new PropertyMetadata(0));
        public static readonly DependencyProperty RoleModeProperty = DependencyProperty.Register("RoleMode", typeof(SelectedValues), typeof(RoleConfig), new PropertyMetadata(SelectedValues.Left));


        public ObservableCollection<ComboList> PowerItem
        {
            get => (ObservableCollection<ComboList>)GetValue(PowerItemProperty);
            set => SetValue(PowerItemProperty, value);
        }

        public ComboList SelectedPowerItem
        {
            get => (ComboList)GetValue(SelectedPowerItemProperty);
            set
            {
                SetValue(SelectedPowerItemProperty, value);
            }
        }

        public SolidColorBrush RoleMode_BackGround
        {
            get => (SolidColorBrush)GetValue(RoleMode_BackGroundProperty);
            set => SetValue(RoleMode_BackGroundProperty, value);
        }

        public int SelectedPowerIndex
        {
            get { return (int)GetValue(SelectedPowerIndexProperty); }
            set { SetValue(SelectedPowerIndexProperty, value); }
        }

        public SelectedValues RoleMode
        {
            get { return (SelectedValues)GetValue(RoleModeProperty); }
            set { SetValue(RoleModeProperty, value); }
        }

        /// <summary>
        /// Starts Collapsed, matching the Left default of RoleMode, so the first handler call
        /// leaves visibility unchanged unless RoleMode was set to something else.
        /// </summary>
        private Visibility _RoleMode_Visibility = Visibility.Collapsed;
        public Visibility RoleMode_Visibility
        {
            get
            {
                return _RoleMode_Visibility;
            }

            set
            {
                // Raises the event even when the value is unchanged, so listeners must tolerate
                // repeated notifications.
                _RoleMode_Visibility = value;
                RaisePropertyChanged("RoleMode_Visibility");
            }
        }

        #endregion

        /// <summary>
        /// Recomputes visibility and background from the current RoleMode and PowerItem rather than
        /// from the event arguments, so it gives the same result whichever property triggered it.
        /// Example: RoleMode Right with an empty PowerItem yields Visible and LightPink, while
        /// RoleMode Left with three items yields Collapsed and White.
        /// </summary>
        private void TwoChoiceRadio_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (RoleMode == SelectedValues.Left)
            {
                RoleMode_Visibility = Visibility.Collapsed;
            }
            else
            {
                RoleMode_Visibility = Visibility.Visible;
            }

            // When PowerItem is null, the background keeps its last value. Only an existing list
            // is judged, so an unset list is not flagged as empty.
            if(PowerItem != null)
            {
                if (PowerItem.Count == 0)
                {
                    RoleMode_BackGround = new SolidColorBrush(Colors.LightPink);
                }
                else
                {
                    RoleMode_BackGround = new SolidColorBrush(Colors.White);
                }
            }

            
            // The incoming name is forwarded after the derived values are set, so a listener
            // reacting to it already sees the new visibility and background.
            RaisePropertyChanged(e.PropertyName);
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this control as the sender and does nothing when no one has
        /// subscribed.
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
