/*
 * Starts the app by building the main window around a firmware model for the 140W charger board,
 * adding the executing assembly's version to the window title, and showing the window.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using VIDWriter.Models;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        void Application_Startup(object sender, StartupEventArgs e)
        {
            MainWindow mainWindow = new MainWindow(new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W));
            mainWindow.Title += System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            mainWindow.Show();
        }
    }
}
