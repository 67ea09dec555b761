/*
 * Defines ComboList, an immutable pair of display text and integer value, and two factories that
 * fill observable collections of these pairs for selection lists.
 */
using System.Collections.ObjectModel;

namespace VIDWriter.Models.Configs
{
    public class ComboList
    {
        public ComboList(string item, int value)
        {
            Item = item;
            Value = value;
        }

        public string Item { get; }
        public int Value { get; }
    }
    public static class CreateList
    {
        /// <summary>
        /// Builds num entries, starting at start and adding step each time. The text shows the raw
        /// number and unit, while Value is multiplied by modifier, so (1, 3, 1, "A", 1000) gives 1
        /// A/1000, 2 A/2000 and 3 A/3000. A num of zero or less gives an empty list.
        /// </summary>
        public static ObservableCollection<ComboList> Create(int step, int num, int start, string unit, int modifier = 1)
        {
            ObservableCollection<ComboList> list = new ObservableCollection<ComboList>();
            int value = start;
            for (int i = 0; i < num; i++)
            {
                list.Add(new ComboList(value.ToString() + " " + unit, value * modifier));
                value += step;
            }
            return list;
        }
    }
    public static class CreateSRCList
    {
        public static ObservableCollection<ComboList> Create(SourceWattages maxwattage)
        {
            ObservableCollection<ComboList> SrcList = new ObservableCollection<ComboList>();

            string[] sourcewattage = { "15 W", "27 W", "45 W", "60 W", "100 W", "140 W", "180 W", "240 W" };
            int[] sourcewattageInt = { 15, 27, 45, 60, 100, 140, 180, 240 };

            // The loop stops at the first wattage above maxwattage, which works because the table
            // is ascending. A limit of 60 yields 15, 27, 45 and 60 W, and a limit below 15 yields
            // an empty list. The enum's numeric value is compared as watts.
            for (int i =0; i < sourcewattageInt.Length && sourcewattageInt[i]<= (int)maxwattage; i++ )
            {
                SrcList.Add(new ComboList(sourcewattage[i], sourcewattageInt[i]));
            }

            return SrcList;
        }
    }
}
