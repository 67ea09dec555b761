/*
 * Maps a source wattage to the source PDO words and counts that G015FW.WritePDO writes into each
 * qualifying port. The fixed 32-bit PDO constants are grouped into six-slot standard tables and
 * four-slot extended tables, with unused slots padded by zero words. GetPDOData picks one table of
 * each kind plus the matching counts. Wattages of 140 W and above reuse the 100 W standard table
 * and add extended entries.
 */
using System;

namespace VIDWriter.Models.Configs
{
    public static class SRCPDO
    {
        // Fixed SRC PDOs //SRC Port Capability Value
        static private UInt32 SRCFIXPDONull = 0x00000000;      //SRCFIXPDO_NULL; SNK PDOs use this
        static private UInt32 SRCFIXPDO9V3A = 0x0002D12C;      //SRCFIXPDO_9V_3A
        static private UInt32 SRCFIXPDO15V3A = 0x0004B12C;     //SRCFIXPDO_15V_3A
        static private UInt32 SRCFIXPDO20V2p25A = 0x000640E1;  //SRCFIXPDO_20V_2p25A
        static private UInt32 SRCFIXPDO20V3A = 0x0006412C;     //SRCFIXPDO_20V_3A
        static private UInt32 SRCFIXPDO20V5A = 0x000641F4;     //SRCFIXPDO_20V_5A

        // Fixed EPR SRC PDOs //EPR SRC Port Capability Value
        static private UInt32 SRCFIXPDO28V5A = 0x0008C1F4;     //SRCEPRPDO_28V_5A
        static private UInt32 SRCFIXPDO36V5A = 0x000B41F4;     //SRCEPRPDO_36V_5A
        static private UInt32 SRCFIXPDO48V5A = 0x000F01F4;     //SRCEPRPDO_48V_5A

        // Switching EPR SRC PDOs //EPR SRC Port Capability Value
        static private UInt32 SRCAVSPDO28V = 0xD230968C;       //SRCEPRAVSPDO_28V
        static private UInt32 SRCAVSPDO36V = 0xD2D096B4;       //SRCEPRAVSPDO_36V
        static private UInt32 SRCAVSPDO48V = 0xD3C096F0;       //SRCEPRAVSPDO_48V

        /// <summary>
        /// Each table has six slots, matching the six writes of G015FW.WriteSRC_PDO, which start at
        /// the PDO2 address. Unused slots hold zero, so the 15 W table writes zeros into all six.
        /// </summary>
        static private UInt32[] SRCSPRPDOS15W = { SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull};
        static private UInt32[] SRCSPRPDOS27W = { SRCFIXPDO9V3A, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull };
        static private UInt32[] SRCSPRPDOS45W = { SRCFIXPDO9V3A, SRCFIXPDO15V3A, SRCFIXPDO20V2p25A, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull };
        static private UInt32[] SRCSPRPDOS60W = { SRCFIXPDO9V3A, SRCFIXPDO15V3A, SRCFIXPDO20V3A, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull };
        static private UInt32[] SRCSPRPDOS100W = { SRCFIXPDO9V3A, SRCFIXPDO15V3A, SRCFIXPDO20V5A, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull };
        
        /// <summary>
        /// Each table has four slots, matching the four writes of G015FW.WriterSRC_EPDO. The null
        /// table clears every extended slot.
        /// </summary>
        static private UInt32[] SRCEPRPDOSNull = { SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull, SRCFIXPDONull };
        static private UInt32[] SRCEPRPDOS140W = { SRCFIXPDO28V5A, SRCAVSPDO28V, SRCFIXPDONull, SRCFIXPDONull };
        static private UInt32[] SRCEPRPDOS180W = { SRCFIXPDO28V5A, SRCFIXPDO36V5A, SRCAVSPDO36V, SRCFIXPDONull };
        static private UInt32[] SRCEPRPDOS240W = { SRCFIXPDO28V5A, SRCFIXPDO36V5A, SRCFIXPDO48V5A, SRCAVSPDO48V };

        /// <summary>
        /// Holds the result of GetPDOData. The setters are protected, so only GetPDOData fills an
        /// instance. PDOList and EPDOList are the shared static arrays themselves, so writing into
        /// them would change every later result.
        /// </summary>
        public class PDOConfigs
        {
            public int NumPDO { get; protected set; }
            public int NumEPDO { get; protected set; }
            public UInt32[] PDOList { get; protected set; }
            public UInt32[] EPDOList { get; protected set; }
            /// <summary>
            /// In each named case, NumPDO is one more than the non-zero words in PDOList; for
            /// example, 45 W has three words and NumPDO 4. NumEPDO equals the non-zero words in
            /// EPDOList, for example 3 for 180 W.
            /// </summary>
            public static PDOConfigs GetPDOData(SourceWattages _sourceWattages) 
            {
                PDOConfigs pdoconfigs=new PDOConfigs();
                switch (_sourceWattages)
                {
                    case SourceWattages._15W:
                        pdoconfigs.NumPDO = 1;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS15W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                    case SourceWattages._27W:
                        pdoconfigs.NumPDO = 2;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS27W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                    case SourceWattages._45W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS45W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                    case SourceWattages._60W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS60W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                    case SourceWattages._100W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS100W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                    // Above 100 W the standard table stays at its 100 W content, and only the
                    // extended table and NumEPDO grow.
                    case SourceWattages._140W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 2;
                        pdoconfigs.PDOList = SRCSPRPDOS100W;
                        pdoconfigs.EPDOList = SRCEPRPDOS140W;
                        break;
                    case SourceWattages._180W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 3;
                        pdoconfigs.PDOList = SRCSPRPDOS100W;
                        pdoconfigs.EPDOList = SRCEPRPDOS180W;
                        break;
                    case SourceWattages._240W:
                        pdoconfigs.NumPDO = 4;
                        pdoconfigs.NumEPDO = 4;
                        pdoconfigs.PDOList = SRCSPRPDOS100W;
                        pdoconfigs.EPDOList = SRCEPRPDOS240W;
                        break;
                    default:
                        // A value with no matching case gets counts of zero and all-zero tables.
                        pdoconfigs.NumPDO = 0;
                        pdoconfigs.NumEPDO = 0;
                        pdoconfigs.PDOList = SRCSPRPDOS15W;
                        pdoconfigs.EPDOList = SRCEPRPDOSNull;
                        break;
                }
                return pdoconfigs;
            }
        }
    }
}
