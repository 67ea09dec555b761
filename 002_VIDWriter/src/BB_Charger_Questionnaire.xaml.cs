/*
 * A user control that hosts a charger questionnaire view model and turns its button orange while
 * that model reports firmware changes. The constructor makes the view model the data context. The
 * handler for configuration changes passes the property name on, asks the model to update its
 * manual and then its data, and recolors the button from the result.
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
    /// Interaction logic for BB_Charger_Questionnaire.xaml
    /// </summary>
    public partial class BB_Charger_Questionnaire : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) { handler(this, new PropertyChangedEventArgs(propertyName)); }
        }

        // Register a dependency property to respond to data changes
        public static readonly DependencyProperty ButtonColorProperty =
            DependencyProperty.Register("ButtonColor", typeof(Brush), typeof(BB_Charger_Questionnaire), new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));
        public Brush ButtonColor
        {
            get { return (Brush)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }

        public BB_Charger_Questionnaire()
        {
            InitializeComponent();
            this.DataContext = new BB_CHG_Questionnaire_ViewModel();
        }

        /// <summary>
        /// DataContext is cast on each use, so it must still hold the view model set in the
        /// constructor. IsFwChanged is checked only after both updates have run, so it sees the
        /// refreshed state.
        /// </summary>
        private void BB_CHGConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
            ((BB_CHG_Questionnaire_ViewModel)this.DataContext).Update_Manual();
            ((BB_CHG_Questionnaire_ViewModel)this.DataContext).Update_Data();

            if (((BB_CHG_Questionnaire_ViewModel)this.DataContext).IsFwChanged())
            {
                ButtonColor = new SolidColorBrush(Colors.Orange);
            }
            else
            {
                ButtonColor = new SolidColorBrush(Colors.LightGray);
            }
            // ButtonColor is a dependency property and already notifies WPF bindings. This extra
            // event also reaches listeners that only watch INotifyPropertyChanged.
            RaisePropertyChanged("ButtonColor");
        }
    }
}
