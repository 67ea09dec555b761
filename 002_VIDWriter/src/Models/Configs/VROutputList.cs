/*
 * Supplies selection lists of output voltages and current limits, with values in millivolts and
 * milliamps. Each call returns a new collection, so changing one list does not affect another.
 */
using VIDWriter.Models.Configs;

namespace VIDWriter.Models.Configs
{
    public static class VROutputList
    {
        public static System.Collections.ObjectModel.ObservableCollection<ComboList> Voltage_Normal()
        {
            return new System.Collections.ObjectModel.ObservableCollection<ComboList>()
            {
                new ComboList("5 V", 5000),
                new ComboList("9 V", 9000),
                new ComboList("12 V", 12000),
                new ComboList("15 V", 15000),
                new ComboList("18 V", 18000),
                new ComboList("20 V", 20000)
            };
        }
        /// <summary>
        /// Same as Voltage_Normal but without the 12 V and 18 V entries.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<ComboList> Voltage_Bypass()
        {
            return new System.Collections.ObjectModel.ObservableCollection<ComboList>()
            {
                new ComboList("5 V", 5000),
                new ComboList("9 V", 9000),
                new ComboList("15 V", 15000),
                new ComboList("20 V", 20000)
            };
        }
        /// <summary>
        /// Delegates to CreateList.Create, giving 1 A to 5 A in 1 A steps with values 1000 to 5000.
        /// Current_3A and Current_4A differ only in the count.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<ComboList> Current_5A()
        {
            return CreateList.Create(1, 5, 1, "A", 1000);
        }
        public static System.Collections.ObjectModel.ObservableCollection<ComboList> Current_3A()
        {
            return CreateList.Create(1, 3, 1, "A", 1000);
        }
        public static System.Collections.ObjectModel.ObservableCollection<ComboList> Current_4A()
        {
            return CreateList.Create(1, 4, 1, "A", 1000);
        }
    }
}
