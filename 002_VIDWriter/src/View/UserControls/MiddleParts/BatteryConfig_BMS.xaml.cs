using System.Windows;
using System.Windows.Controls;
using VIDWriter.Models.Configs;

namespace VIDWriter.View.UserControls.MiddleParts
{
    /// <summary>
    /// BatteryConfig_BMS.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BatteryConfig_BMS : UserControl
    {
        /// <summary>
        /// Only loads its XAML; there are no handlers or state here.
        /// </summary>
        public BatteryConfig_BMS()
        {
            InitializeComponent();
        }
    }
}
