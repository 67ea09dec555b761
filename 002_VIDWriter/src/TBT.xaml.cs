using System.Windows;
using System.Windows.Controls;

namespace VIDWriter
{
    /// <summary>
    /// Interaction logic for TBT.xaml
    /// </summary>
    public partial class TBT : UserControl
    {
        /// <summary>
        /// No logic beyond loading its XAML; the view is entirely declarative.
        /// </summary>
        public TBT()
        {
            InitializeComponent();
        }


    }
}
