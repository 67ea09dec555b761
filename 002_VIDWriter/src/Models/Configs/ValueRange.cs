/*
 * Describes a named value with a unit, minimum and maximum limits and an optional warning level;
 * the message box classes read these fields.
 */
namespace VIDWriter.Models.Configs
{
    public class ValueRange
    {
        public string ValueName { get; set; }
        public int ValueMax { get; set; }
        public int ValueMin { get; set; }
        public string ValueUnit { get; set; }
        public bool WarningMode { get; set; }
        public int ValueWarn { get; set; }

    }
}
