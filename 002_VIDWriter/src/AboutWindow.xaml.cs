/*
 * Shows an About dialog whose constructor fills two labels: the running assembly's version and the
 * first line of a firmware package version file, which is read relative to the working directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        private string ToolAssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private string FwPackageVersion
        {
            get
            {
                try
                {
                    // Any exception while opening or reading the file, such as a missing file,
                    // falls through to the fallback text.
                    StreamReader versionFile = new StreamReader(@"Resource\FWPackageVersion.cfg");
                    string version = versionFile.ReadLine();
                    versionFile.Close();

                    return version;
                }
                catch (Exception)
                {
                    return "Not installed";
                }
            }
        }

        public AboutWindow()
        {
            InitializeComponent();

            // These labels exist only after InitializeComponent has run.
            ToolVersionLabel.Text = ToolAssemblyVersion;
            FwPackageVersionLabel.Text = FwPackageVersion;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
