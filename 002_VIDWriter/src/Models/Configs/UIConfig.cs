/*
 * Static option lists for the BB charger mode selector, where the second list omits Manual, plus a
 * holder for product config title and tooltip text.
 */
using System.Collections.ObjectModel;

namespace VIDWriter.Models.Configs
{
    class UIConfig
    {
        /// <summary>
        /// Values match BB_CHGModes order; for example, BMS maps to 1 in both lists.
        /// </summary>
        public static ObservableCollection<ComboList> BB_CHGMode = new ObservableCollection<ComboList> 
        {
            new ComboList("Board", 0),
            new ComboList("BMS", 1),
            new ComboList("Manual", 2)
        };

        public static ObservableCollection<ComboList> BB_CHGMode_disManual = new ObservableCollection<ComboList>
        {
            new ComboList("Board", 0),
            new ComboList("BMS", 1)
        };


        /// <summary>
        /// Ignores UIType and always returns a new ProductConfig.
        /// </summary>
        private object GetUIText(string UIType)
        {
            return new ProductConfig();
        }
    }

    public class ProductConfig
    {
        private string Title { get; set; } = "Product Config";
        private string Tooltip { get; set; } = "With Battery: The EVB has BB Charger to control battery module \nWithout Battery: The EVB has BB-VR that generates the required DC output.";
    }
}
