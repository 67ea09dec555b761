/*
 * Sets up and generates the firmware image for the EPR sink charger board. The constructor fills
 * the current, cell-count and source-wattage lists and the allowed ranges. UpdateSourceList
 * rebuilds the wattage list from the mode and battery limits. GenROMFW loads the hex template,
 * patches in the IDs, charge limits and source PDOs, recomputes the checksum and then asks where
 * to save.
 */
using System;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class EPRSinkChargerFW: BB_CHGFW
    {
        public EPRSinkChargerBoardTypes boardtype = EPRSinkChargerBoardTypes._240W;
        public EPRSinkChargerFW(EPRSinkChargerBoardTypes type)
        {
            // Gives 2 A to 12 A in 2 A steps (values 2000 to 12000) and 2 to 7 cells.
            CurrentList = CreateList.Create(2, 6, 2, "A", 1000);
            CellsList = CreateList.Create(1, 6, 2, "Cells", 1);
            //source wattage
            SourceList = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
            SourceList.Add(new ComboList("140W", 140));

            boardtype = type;
            // Both listed board types get the source list up to 140 W. Any other type keeps the
            // single 140W entry added above.
            switch (type)
            {
                case EPRSinkChargerBoardTypes._140W:
                    SourceList = CreateSRCList.Create(SourceWattages._140W);
                    break;
                case EPRSinkChargerBoardTypes._240W:
                    SourceList = CreateSRCList.Create(SourceWattages._140W);
                    break;
                default:
                    break;
            }

            CCLIMRange = new ValueRange()
            {
                ValueName = "Maximum charge current",
                ValueMax = 12160,
                ValueMin = 8,
                ValueUnit = "mA"
            };

            MaxSysVolRange = new ValueRange()
            {
                ValueName = "Battery full voltage",
                ValueMax = 30800,
                ValueMin = 8000,
                ValueUnit = "mV",
                WarningMode = false,
                ValueWarn = 30800
            };
            MinSysVolRange = new ValueRange()
            {
                ValueName = "Battery empty voltage",
                ValueMax = 25088,
                ValueMin = 5120,
                ValueUnit = "mV"
            };

        }

        public void UpdateBoardType(EPRSinkChargerBoardTypes _boardtype)
        {
            boardtype = _boardtype;
        }


        public override void GenROMFW()
        {
            G015FW g015fw;
            g015fw = new G015FW("Resource\\PRIVEVIO-G015-EPRSinkCharger.hex");
            g015fw.WriteVID(VID);
            g015fw.WritePID(PID);
            // Charge limits are written only in Manual mode; in other modes the template's stored
            // values stay.
            if (Mode == BB_CHGModes.Manual)
            {
                g015fw.WritePRM_MAX_VOLT(MaxSysVol);
                g015fw.WritePRM_MIN_VOLT(MinSysVol);
                g015fw.WritePRM_CCLIMT(CCLIM);
            }
            // A SNK role writes no source PDOs, so the template's source settings remain
            // unchanged.
            if (PowerRole != TypeC_Power_Role.SNK)
            {
                g015fw.WritePDO(MaxSRCWattage);
            }

            // Must come after every write above, because the checksum covers 0x4000 through
            // 0x1FFFB, which holds every field written.
            g015fw.CalcCRC();
            g015fw.Save("FW_EPRSinkCharger");
        }

        public System.Collections.ObjectModel.ObservableCollection<ComboList> UpdateSourceList(BB_CHGModes _mode)
        {
            if (_mode == BB_CHGModes.BMS)
            {
                SourceList = CreateSRCList.Create(SourceWattages._140W);
            }
            else
            {
                // Estimates available watts as empty voltage times charge current times 2, scaled
                // down by a million. For example, 8000 and 5000 give 80000000 / 1000000 = 80. At
                // the range maxima the product is 610140160, which still fits in an int.
                int MaxWattage = (MinSysVol * CCLIM * 2) / 1000 / 1000;
                SourceList = new System.Collections.ObjectModel.ObservableCollection<ComboList>();
                // Enum.GetValues returns members sorted by value, so each qualifying wattage
                // replaces the list and the largest allowed one wins; for 80 the list runs from 15
                // to 60 W. If no wattage qualifies, the list stays empty.
                foreach (int item in Enum.GetValues(typeof(SourceWattages)))
                {
                    // hide 180 & 240 because these 2 single cell chages does not support 180W and 240W
                    if (item != (int)SourceWattages._240W && item != (int)SourceWattages._180W && MaxWattage >= item)
                    {
                        SourceList = CreateSRCList.Create((SourceWattages)item);
                    }
                }
            }
            return SourceList;
        }
    }
}
