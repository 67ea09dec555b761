using System.Windows;
using System.Windows.Controls;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for Blank.xaml
    /// </summary>
    public partial class Blank : UserControl
    {
        /// <summary>
        /// No logic beyond loading its XAML; the view is entirely declarative.
        /// </summary>
        public Blank()
        {
            InitializeComponent();
        }
    }
}
