/*
 * Hosts the main window. It builds the window's view model from the supplied firmware object and
 * links the questionnaire view models declared in XAML to that object and to their manual
 * controls. It also routes menu and button events. Changes to product configuration, input power
 * or cell count all lead into the view model's Product_Select, which receives the window itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Timers;
using VIDWriter.ViewModels;
using VIDWriter.Models;
using System.ComponentModel;

namespace VIDWriter
{
    // Interaction logic for MainWindow.xaml
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        MainWindow_ViewModel viewmodel;
        

        public MainWindow(EPRSinkChargerFW _eprchgFW)
        {
            // The view model is assigned to DataContext before InitializeComponent, so XAML
            // bindings resolve against it as the elements load.
            viewmodel = new MainWindow_ViewModel(_eprchgFW);
            DataContext = viewmodel;
            InitializeComponent();

            ((EPR_CHG_Questionnaire_ViewModel)EPR_SinkChargerQuestionanire.DataContext).Setup(_eprchgFW);
            ((BB_CHG_Questionnaire_ViewModel)SinkChargerQuestionnaire.DataContext).manual = SinkChargerManual;
            ((BB_VR_Questionnaire_ViewModel)SinkAdapterQuestionnaire.DataContext).manual = SinkAdapterManual;
            ((EPR_CHG_Questionnaire_ViewModel)EPR_SinkChargerQuestionanire.DataContext).manual = EPRSinkChargerManual;

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from firmware generation is caught here and reported in an error
            // dialog instead of ending the application.
            try
            {
                if (viewmodel.ProductConfig == SelectedValues.Left)
                    ((EPR_CHG_Questionnaire_ViewModel)EPR_SinkChargerQuestionanire.DataContext).GenROMFW();
                else
                    ((EPR_CHG_Questionnaire_ViewModel)EPR_SinkChargerQuestionanire.DataContext).GenROMFW();
            }
            catch
            {
                MessageBox.Show("Firmware generation was failed.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            AboutWindow aboutWindow = new AboutWindow();
            // Setting Owner ties the modal About dialog to this window. ShowDialog blocks until
            // the dialog is closed.
            aboutWindow.Owner = this;
            aboutWindow.ShowDialog();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The relative path resolves against the process's current working directory.
            System.Diagnostics.Process.Start("Resource\\Documentation\\VIDWriter_User_Manual.pdf");
        }
        
        /// <summary>
        /// This handler and the two below all re-run Product_Select with the window, so a change to
        /// any of the three selections refreshes the product choice.
        /// </summary>
        private void ProductConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            viewmodel.Product_Select(this);
        }

        private void InputPowerReq_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            viewmodel.Product_Select(this);
        }

        private void NumofCells_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            viewmodel.Product_Select(this);
        }
        private void Questionate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
    }
}
