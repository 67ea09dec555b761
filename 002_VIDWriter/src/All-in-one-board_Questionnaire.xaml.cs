/*
 * Hosts a questionnaire view whose data context is an EPR_CHG_Questionnaire_ViewModel, created in
 * the constructor from the current EPRSinkChargerFW_model value. When a configuration reports a
 * property change, the handler passes the property name on to this control's own listeners. It
 * then has the view model run Update_Manual followed by Update_Data. Finally it turns the
 * ButtonColor brush from its light gray default to orange.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VIDWriter.Models;

namespace VIDWriter
{
    /// <summary>
    /// All_in_one_board_Questionnaire.xaml 的互動邏輯
    /// </summary>
    public partial class All_in_one_board_Questionnaire : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so a listener that unsubscribes between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public static readonly DependencyProperty EPRSinkChargerFW_modelProperty = DependencyProperty.Register("EPRSinkChargerFW_model", typeof(EPRSinkChargerFW), typeof(All_in_one_board_Questionnaire), new PropertyMetadata());

        public EPRSinkChargerFW EPRSinkChargerFW_model
        {
            get { return (EPRSinkChargerFW)GetValue(EPRSinkChargerFW_modelProperty); }
            set { SetValue(EPRSinkChargerFW_modelProperty, value); }
        }

        /// <summary>
        /// The default brush is light gray until the first configuration change sets it to orange.
        /// </summary>
        public static readonly DependencyProperty ButtonColorProperty = DependencyProperty.Register("ButtonColor", typeof(Brush), typeof(All_in_one_board_Questionnaire), new PropertyMetadata(new SolidColorBrush(System.Windows.Media.Colors.LightGray)));

        public Brush ButtonColor
        {
            get { return (Brush)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }

        public All_in_one_board_Questionnaire()
        {
            // The data context is set before InitializeComponent, so bindings in the loaded XAML
            // resolve against the view model from the start.
            DataContext = new ViewModels.EPR_CHG_Questionnaire_ViewModel(EPRSinkChargerFW_model);
            InitializeComponent();
        }

        private void BB_CHGConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each change is forwarded under the same property name, and the view model is
            // refreshed with Update_Manual before Update_Data.
            RaisePropertyChanged(e.PropertyName);
            ((ViewModels.EPR_CHG_Questionnaire_ViewModel)DataContext).Update_Manual();
            ((ViewModels.EPR_CHG_Questionnaire_ViewModel)DataContext).Update_Data();
            // SetValue already updates dependency-property bindings, and the extra notification
            // also reaches INotifyPropertyChanged listeners of this control.
            ButtonColor = new SolidColorBrush(System.Windows.Media.Colors.Orange);
            RaisePropertyChanged("ButtonColor");
        }
    }
}
