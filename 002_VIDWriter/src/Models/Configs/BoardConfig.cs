/*
 * Holds a board's name, alias, product number, value limits and current firmware id. LoadFW is
 * implemented explicitly, so only a BoardConfigReader reference can call it.
 */
namespace VIDWriter.Models.Configs
{
    class BoardConfig : BoardConfigReader
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string ProductNo { get; set; }
        public ValueRange[] Restrictions { get; set; }
        public int CurrentFWId { get; set; }

        int BoardConfigReader.LoadFW(string FWType)
        {
            return 0;
        }
    }
}
