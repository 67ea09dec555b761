/*
 * A user control for the VR questionnaire. It owns a BB_VR_Manual, makes a questionnaire view
 * model the data context, and has that model update the manual straight away. Bypass checkbox
 * clicks go to the view model. On each configuration property change the manual is updated, the
 * button turns orange if the view model reports firmware changes (light gray otherwise), and the
 * property name is raised again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VIDWriter.ViewModels;
using VIDWriter.Models;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for BB_VR_Questionnaire.xaml
    /// </summary>
    public partial class BB_VR_Questionnaire : UserControl, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }

        public BB_VR_Manual Manual { get; set; }

        public BB_VR_Questionnaire()
        {
            // Manual is created before InitializeComponent, so it already exists while the XAML
            // loads. The property raises no change event, so bindings would not notice if it were
            // replaced later.
            Manual = new BB_VR_Manual();
            InitializeComponent();
            this.DataContext = new BB_VR_Questionnaire_ViewModel();
            ((BB_VR_Questionnaire_ViewModel)this.DataContext).Update_manual();
        }

        // Register a dependency property to respond to data changes
        public static readonly DependencyProperty ButtonColorProperty =
            DependencyProperty.Register("ButtonColor", typeof(Brush), typeof(BB_VR_Questionnaire), new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));
        public Brush ButtonColor
        {
            get { return (Brush)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }
        
        /// <summary>
        /// IsChecked is passed on as a bool?, so the view model also receives null when the box is
        /// indeterminate.
        /// </summary>
        private void BypassModeCheckBox_Clicked(object sender, RoutedEventArgs e)
        {
            ((BB_VR_Questionnaire_ViewModel)this.DataContext).Change_Bypassmode(BypassModeCheckBox.IsChecked);
        }

        /// <summary>
        /// Unlike the charger control, this handler sets the button color before it raises the
        /// incoming property name.
        /// </summary>
        private void BB_VRConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((BB_VR_Questionnaire_ViewModel)this.DataContext).Update_manual();

            if (((BB_VR_Questionnaire_ViewModel)this.DataContext).IsFwChanged())
            {
                ButtonColor = new SolidColorBrush(Colors.Orange);
            }
            else
            {
                ButtonColor = new SolidColorBrush(Colors.LightGray);
            }
            RaisePropertyChanged(e.PropertyName);
        }
    }
}
