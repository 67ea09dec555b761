/*
 * Declares the state shared by all firmware models: the Type-C power and data roles, and a VID and
 * PID whose defaults mean "unchanged". Each variant implements the abstract pair GenROMFW and
 * IsChangedFW. BB_VRFW adds voltage and current option lists and output settings. BB_CHGFW adds
 * charger lists, battery limits, and ValueRange bounds with checks, and a subclass must assign
 * those ranges before the checks run.
 */
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public abstract class SolutionFW
    {
        public bool IsFWChanged;
        public TypeC_Power_Role PowerRole;
        public TypeC_Data_Role DataRole;
        /// <summary>
        /// 0xFFFF and 0 are the values the IsChangedFW overrides treat as untouched.
        /// </summary>
        public ushort VID = 0xFFFF;
        public ushort PID = 0;
        abstract public void GenROMFW();
        abstract public bool IsChangedFW();
    }

    public abstract class BB_VRFW : SolutionFW
    {
        /// <summary>
        /// SinkAdapterFW assigns new collections to these properties; the empty ones created here
        /// last only until then.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ComboList> CurrentList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        public System.Collections.ObjectModel.ObservableCollection<ComboList> VoltageList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        public int OutputCurrent;
        public int OutputVoltage;
        public int DCDCEfficiency;
    }

    public abstract class BB_CHGFW : SolutionFW
    {
        public System.Collections.ObjectModel.ObservableCollection<ComboList> CurrentList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        public System.Collections.ObjectModel.ObservableCollection<ComboList> CellsList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        public System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList { get; set; } = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        public int CCLIM;
        public int MaxSRCWattage;
        public int SNKWattage;
        public int MaxSysVol;
        public int MinSysVol;
        public BB_CHGModes Mode;
        public Configs.ValueRange MaxSysVolRange;
        public Configs.ValueRange MinSysVolRange;
        public Configs.ValueRange CCLIMRange;

        /// <summary>
        /// The bounds are inclusive, so a value equal to ValueMax or ValueMin passes.
        /// </summary>
        public bool IsCurrentValid()
        {
            return IsValueValid(CCLIM, CCLIMRange);
        }
        public bool IsMinVolValid()
        {
            return IsValueValid(MinSysVol, MinSysVolRange);
        }
        public bool IsMaxVolValid()
        {
            // Also fails when MaxSysVol equals MinSysVol, so the full voltage must be strictly
            // above the empty voltage.
            return (MaxSysVol > MinSysVol) && IsValueValid(MaxSysVol, MaxSysVolRange);
        }
        public bool IsMaxVolHigherThanMinVol()
        {
            return (MaxSysVol > MinSysVol);
        }
        public bool IsMaxVolWarn()
        {
            // Flags only values strictly above ValueWarn and does not look at WarningMode.
            return  IsValueWarn(MaxSysVol, MaxSysVolRange);
        }
        private bool IsValueWarn(int _value, ValueRange _range)
        {
            if (_value > _range.ValueWarn)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A changed ID, a non-Board mode or a non-SNK power role each count as a change on their
        /// own; the result is false only when all three are at their defaults.
        /// </summary>
        public override bool IsChangedFW()
        {
            bool bRet = false;
            if (this.VID != 0xFFFF || this.PID != 0)
            {
                bRet = true;
            }
            if(Mode != BB_CHGModes.Board)
            {
                bRet = true;
            }
            if(this.PowerRole != TypeC_Power_Role.SNK)
            {
                bRet = true;
            }
            
            return bRet;
        }
        private bool IsValueValid(int _value, ValueRange _range)
        {
            if (_value > _range.ValueMax)
            {
                return false;
            }
            if (_value < _range.ValueMin)
            {
                return false;
            }
            return true;
        }
    }
}
