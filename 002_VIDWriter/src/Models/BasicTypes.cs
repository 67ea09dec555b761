/*
 * Enumerations shared across the models: source wattages, cell ranges, board variants, charge
 * modes, Type-C data and power roles, and chip types.
 */
namespace VIDWriter.Models
{
    public enum SourceWattages
    {
        /// <summary>
        /// Each member's underlying value equals its wattage, so casting to int gives watts. For
        /// example, _60W becomes 60.
        /// </summary>
        _15W = 15,
        _27W = 27,
        _45W = 45,
        _60W = 60,
        _100W = 100,
        _140W = 140,
        _180W = 180,
        _240W = 240
    }

    public enum SinkChargerCellRanges
    {
        _2_4S,
        _4_7S
    }

    public enum SinkChargerBoards
    {
        D09040BJ,
        D09030BJ,
        D09020BJ
    }

    public enum BB_CHGModes
    {
        Board,
        BMS,
        Manual
    }

    public enum EPRSinkChargerBoardTypes
    {
        /// <summary>
        /// Unlike SourceWattages, these members take the default values 0 and 1, not their wattage.
        /// </summary>
        _140W,
        _240W,
    }

    public enum SelectedValues
    {
        None,
        Left,
        Right
    }

    public enum RoundDirections
    {
        Up,
        Down,
        Round
    }

    public enum TypeC_Data_Role
    {
        DRD,
        DFP,
        UFP
    }

    public enum TypeC_Power_Role
    {
        DRP,
        SRC,
        SNK
    }

    public enum ChipType
    {
        G011,
        G015
    }
}
