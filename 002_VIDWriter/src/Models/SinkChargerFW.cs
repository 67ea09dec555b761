/*
 * Builds the sink-charger firmware image and holds the choice lists and value ranges used to check
 * user input. The constructor fills fixed current, cell and source lists, sets the charge-current
 * range and Board mode, then calls SetCellRange to pick the cell list and battery-voltage ranges
 * for 2-4S or 4-7S packs. GenROMFW picks a hex template by Mode and writes the IDs, role settings
 * and source wattage, plus the battery limits in Manual mode only, then computes the CRC and
 * saves. UpdateSourceList narrows the offered source wattages using the empty voltage and the
 * charge current.
 */
using System.IO;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class SinkChargerFW : BB_CHGFW
    {
        /// <summary>
        /// Both cell lists are built once; SetCellRange changes which one CellsList points to
        /// instead of rebuilding it.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ComboList> CellsList2S = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        private System.Collections.ObjectModel.ObservableCollection<ComboList> CellsList7S = new System.Collections.ObjectModel.ObservableCollection<ComboList>();

        /// <summary>
        /// Candidate source lists, one per maximum wattage; UpdateSourceList assigns one of them to
        /// SourceList.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList60W = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        private System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList45W = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        private System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList27W = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        private System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList15W = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
        private System.Collections.ObjectModel.ObservableCollection<ComboList> SourceList0W = new System.Collections.ObjectModel.ObservableCollection<ComboList>();

        public SinkChargerFW(SinkChargerCellRanges range)
        {
            this.CurrentList = CreateList.Create(1, 6, 1, "A", 1000);
            this.CellsList2S = CreateList.Create(1, 3, 2, "Cells", 1);
            this.CellsList7S = CreateList.Create(1, 6, 2, "Cells", 1);

            this.SourceList60W = CreateSRCList.Create(SourceWattages._60W);
            this.SourceList45W = CreateSRCList.Create(SourceWattages._45W);
            this.SourceList27W = CreateSRCList.Create(SourceWattages._27W);
            this.SourceList15W = CreateSRCList.Create(SourceWattages._15W);

            // Defaults to the 60W list, the same one UpdateSourceList returns in BMS mode.
            this.SourceList = this.SourceList60W;
            CCLIMRange = new ValueRange()
            {
                ValueName = "Maximum charge current",
                ValueMax = 12160,
                ValueMin = 8,
                ValueUnit = "mA"
            };

            // Board is the only mode that IsChangedFW treats as unchanged.
            this.Mode = BB_CHGModes.Board;

            // Runs last, so the cell list and voltage ranges are set after the defaults above.
            SetCellRange(range);
        }

        public void SetCellRange(SinkChargerCellRanges range)
        {
            // Any value other than the two cases leaves CellsList and both voltage ranges as they
            // were. Called from the constructor, that means the base class's empty list and
            // unassigned ranges.
            switch (range)
            {
                case SinkChargerCellRanges._2_4S:
                    CellsList = CellsList2S;                   
                    // With ValueWarn and WarningMode set, IsMaxVolWarn flags a full voltage above
                    // 16800 mV, while IsMaxVolValid still accepts values up to 18304 mV.
                    MaxSysVolRange = new ValueRange()
                    {
                        ValueName = "Battery full voltage",
                        ValueMax = 18304,
                        ValueMin = 8000,
                        ValueUnit = "mV",
                        ValueWarn = 16800,
                        WarningMode = true
                    };
                    MinSysVolRange = new ValueRange()
                    {
                        ValueName = "Battery empty voltage",
                        ValueMax = 16768,
                        ValueMin = 5120,
                        ValueUnit = "mV"
                    };
                    break;
                case SinkChargerCellRanges._4_7S:
                    CellsList = CellsList7S;
                    MaxSysVolRange = new ValueRange()
                    {
                        ValueName = "Battery full voltage",
                        ValueMax = 32256,
                        ValueMin = 8000,
                        ValueUnit = "mV",
                        ValueWarn = 29392,
                        WarningMode = true
                    };
                    MinSysVolRange = new ValueRange()
                    {
                        ValueName = "Battery empty voltage",
                        ValueMax = 25088,
                        ValueMin = 5120,
                        ValueUnit = "mV"
                    };
                    break;
                default:
                    break;
            }
        }
        public override void GenROMFW()
        {
            G011FW fw;
            // BMS has its own template; Board and Manual share the plain one and differ only in
            // the battery writes further down.
            if (Mode == BB_CHGModes.BMS)
            {
                fw = new G011FW(@"Resource\PRIVEVIO-251-SinkCharger_FGIC.hex");
            }
            else
            {
                fw = new G011FW(@"Resource\PRIVEVIO-251-SinkCharger.hex");
            }

            fw.WriteVID(this.VID);
            fw.WritePID(this.PID);
            fw.WriteCTRL_CONF(PowerRole, DataRole);
            // Only a non-SNK role writes a source wattage; a pure sink writes zero wattage and
            // column 0.
            if (PowerRole != TypeC_Power_Role.SNK)
            {
                int iPDPCol = 0;
                // Maps the wattage to a column: 15 gives 1, 27 gives 2, 45 gives 3, 60 gives 4.
                // Any other wattage leaves the column at 0 but is still passed as the wattage
                // argument.
                switch (MaxSRCWattage)
                {
                    case 15:
                        iPDPCol = 1;
                        break;
                    case 27:
                        iPDPCol = 2;
                        break;
                    case 45:
                        iPDPCol = 3;
                        break;
                    case 60:
                        iPDPCol = 4;
                        break;
                    default:
                        break;
                }

                fw.WriteCTRL_CONF2(
                    MaxSRCWattage,
                    PowerRole,
                    iPDPCol
                );
            }
            else
            {
                fw.WriteCTRL_CONF2(
                    0,
                    PowerRole,
                    0
                );
            }
            fw.WriteDEV_CONF2(PowerRole);
            fw.WriteID_HEADER_VDO(DataRole);

            // The battery limits are written only in Manual mode; Board and BMS modes skip these
            // three writes.
            if(Mode == BB_CHGModes.Manual)
            {
                fw.WritePB_BATTVOLMAX(MaxSysVol);
                fw.WritePB_BATTVOLMIN(MinSysVol);
                fw.WritePB_CCLIM(CCLIM);
            }

            // Called after every write above, so any checksum it computes covers them.
            fw.CalcCRC();
            fw.Save("FW_SinkCharger");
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

        public System.Collections.ObjectModel.ObservableCollection<ComboList> UpdateSourceList(BB_CHGModes _mode)
        {
            if(_mode == BB_CHGModes.BMS)
            {
                this.SourceList = this.SourceList60W;
            }
            else
            {
                // Multiplies the empty voltage in mV by the charge current in mA and by 2, then
                // scales to watts with truncating integer division. Example: 12000 mV and 3000 mA
                // give 72,000,000, then 72, so the 60W list is chosen. 7000 mV and 1500 mA give
                // 21, so the 15W list is chosen. The largest values the ranges allow, 25088 and
                // 12160, give 610,140,160, which still fits in an int.
                int _w = (MinSysVol * CCLIM * 2)/1000/1000;
                if(_w >= 60)
                {
                    this.SourceList = this.SourceList60W;
                }
                else if(_w >= 45)
                {
                    this.SourceList = this.SourceList45W;
                }
                else if (_w >= 27)
                {
                    this.SourceList = this.SourceList27W;
                }
                else if (_w >= 15)
                {
                    this.SourceList = this.SourceList15W;
                }
                else
                {
                    this.SourceList = this.SourceList0W;
                }
            }

            return this.SourceList;
        }
    }
}
