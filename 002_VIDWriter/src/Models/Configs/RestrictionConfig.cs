/*
 * A global restriction tree of combo entries. Each restricted entry wraps a ComboList and may nest
 * lower restrictions, and each GetItem flattens exactly one level into its ComboList values.
 */
using System.Collections.Generic;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models.Configs
{
    public static class RestrictionConfig
    {
        /// <summary>
        /// Static and never initialized here, so it is null until assigned.
        /// </summary>
        public static ComboRestriction selectionrestriction;
        public static string Mode = "EPR-SinkCharger";
    }

    public class ComboRestriction
    {
        public bool isEnable = false;
        public ICollection<RestrictedCombolist> restrictedCombolists;

        /// <summary>
        /// Builds a new list of each top-level entry's Combo, in collection order. It returns an
        /// empty list when the collection is empty and throws when restrictedCombolists is null.
        /// </summary>
        public ICollection<ComboList> GetItem()
        {
            ICollection<ComboList> itemcollection = new List<ComboList>();
            foreach(RestrictedCombolist rcombo in restrictedCombolists)
            {
                itemcollection.Add(rcombo.Combo);
            }
            return itemcollection;
        }

        public class RestrictedCombolist
        {
            public ComboList Combo;
            public ICollection<RestrictedCombolist> lowercomboRestrictions;

            /// <summary>
            /// Flattens only the direct children, so grandchildren's Combo values are not included.
            /// </summary>
            public ICollection<ComboList> GetItem()
            {
                ICollection<ComboList> itemcollection = new List<ComboList>();
                foreach (RestrictedCombolist rcombo in lowercomboRestrictions)
                {
                    itemcollection.Add(rcombo.Combo);
                }
                return itemcollection;
            }
        }
    }
}
