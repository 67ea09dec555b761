/*
 * Contract for a board configuration: its name, alias and product number, value restrictions,
 * LoadFW by type string, and a settable current FW id.
 */
using VIDWriter.Models.Configs;

namespace VIDWriter.Models.Configs
{
    interface BoardConfigReader
    {
        string Name { get; }
        string Alias { get; }
        string ProductNo { get; }
        ValueRange[] Restrictions { get; }
        int LoadFW(string FWType);
        int CurrentFWId { get; set; }
    }
}
