/*
 * Lists the board names offered for each board family as read-only ComboList arrays, with every
 * entry paired with the value 0.
 */
namespace VIDWriter.Models.Configs
{
    public static class BoardList
    {
        public static ComboList[] SinkAdapterBoardList { get; } = {
              new ComboList("PRIVEVIO0EUG011D10000", 0)
        };

        public static ComboList[] EPR_SinkChargerBoardList { get; } = {
              new ComboList("RTKA489EPRDE0000BU", 0)
            , new ComboList("RTKA489EPRDE0010BU", 0)
        };
    }
}
