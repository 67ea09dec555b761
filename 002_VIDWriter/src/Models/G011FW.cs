/*
 * Patches a G011 firmware image loaded from an Intel HEX file. Each Write method turns a setting
 * into a 16-bit word and stores it at the register's ROM address, shifted by the image's start
 * address. The register values come from G011ParameterPos. CalcCRC must follow the other writes so
 * the stored CRC-CCITT checksum includes them.
 */
using System;
using ToolLib.Model;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class G011FW: G011ParameterPos
    {
        /// <summary>
        /// Names the algorithm handed to Crc16. The field is public, static and mutable, so
        /// changing it affects every instance created afterwards.
        /// </summary>
        public static string CRCMode = "CRC-CCITT";
        private Crc16 CRCcalcurator;
        public G011FW(string Path)
        {
            RawFWFile = IntelHexHandler.Load(Path);
            CRCcalcurator = new Crc16(CRCMode);
        }

        public void WriteVID(ushort VID)
        {
            // The positions are absolute ROM addresses, so subtracting the section's start address
            // gives the offset inside RawFWFile.
            RawFWFile.Write((VENDOR_ID - (uint)RawFWFile.Address), 2, VID);
        }

        public void WritePID(ushort PID)
        {
            RawFWFile.Write((PRODUCT_ID - (uint)RawFWFile.Address), 2, PID);
        }

        /// <summary>
        /// Call after writing any field inside PosCRCCalcStart..CRC - 1. A later write inside
        /// that range leaves the stored checksum stale.
        /// </summary>
        public void CalcCRC()
        {
            UInt16 CRC = CRCcalcurator.CalcCRC(RawFWFile, (int)PosCRCCalcStart, (int)CRCCalcSize);
            RawFWFile.Write((G011ParameterPos.CRC - (uint)RawFWFile.Address), 2, CRC);
        }

        public void WriteDEV_CONF2(TypeC_Power_Role PwrRole)
        {
            ushort DEV_CONF2;

            // Any role other than SNK, including DRP, gets the source value.
            if (PwrRole == TypeC_Power_Role.SNK)
            {
                DEV_CONF2 = DEV_CONF2_SNK;
            }
            else
            {
                DEV_CONF2 = DEV_CONF2_SRC;
            }

            RawFWFile.Write((G011ParameterPos.DEV_CONF2 - (uint)RawFWFile.Address), 2, DEV_CONF2);
        }

        public void WriteCTRL_CONF(TypeC_Power_Role PwrRole, TypeC_Data_Role DataRole)
        {
            // Starts from zero, so an unmatched power role still gets the data-role bits. SRC with
            // DFP becomes 0x2100 | 0x8000 = 0xA100, while DRD adds nothing.
            ushort CTRL_CONF = 0x00;
            switch (PwrRole)
            {
                case TypeC_Power_Role.DRP:
                    CTRL_CONF = CTRL_CONF_PDRP;
                    break;
                case TypeC_Power_Role.SRC:
                    CTRL_CONF = CTRL_CONF_PSRC;
                    break;
                case TypeC_Power_Role.SNK:
                    CTRL_CONF = CTRL_CONF_PSNK;
                    break;
                default:
                    break;
            }
            switch (DataRole)
            {
                case TypeC_Data_Role.DFP:
                    CTRL_CONF = (UInt16)(CTRL_CONF | CTRL_CONF_DFP);
                    break;
                case TypeC_Data_Role.UFP:
                    CTRL_CONF = (UInt16)(CTRL_CONF | CTRL_CONF_UFP);
                    break;
                case TypeC_Data_Role.DRD:
                    break;
                default:
                    break;
            }
            RawFWFile.Write((G011ParameterPos.CTRL_CONF - (uint)RawFWFile.Address), 2, CTRL_CONF);
        }

        public void WriteCTRL_CONF2(int SrcMaxPower, TypeC_Power_Role PwrRole, int MaxPDO)
        {
            int EnableFRS = 1;
            if (PwrRole == TypeC_Power_Role.SNK)
            {
                EnableFRS = 0;
            }
            // Adds SrcMaxPower * 1000 / 250, 0x400 when not SNK, and the PDO count times 0x2000.
            // For 60, SRC and 4 this is 240 + 0x400 + 0x8000 = 0x84F0. Convert.ToUInt16 throws
            // OverflowException once the sum passes 65535, for example with a count of 8.
            UInt16 CTRL_CONF2 = Convert.ToUInt16((((SrcMaxPower * 1000) / 250) + (EnableFRS * 0x400) + (MaxPDO * 0x2000)));
            RawFWFile.Write((G011ParameterPos.CTRL_CONF2 - (uint)RawFWFile.Address), 2, CTRL_CONF2);
        }

        public void WritePB_BATTVOLMIN(int MinSysVol)
        {
            // Stored unscaled. Convert.ToUInt16 throws OverflowException for values below 0 or
            // above 65535, as it does in WritePB_BATTVOLMAX.
            UInt16 PB_BATTVOLMIN = Convert.ToUInt16(MinSysVol);
            RawFWFile.Write((G011ParameterPos.PB_BATTVOLMIN - (uint)RawFWFile.Address), 2, PB_BATTVOLMIN);
        }

        public void WritePB_BATTVOLMAX(int MaxSysVol)
        {
            UInt16 PB_BATTVOLMAX = Convert.ToUInt16(MaxSysVol);
            RawFWFile.Write((G011ParameterPos.PB_BATTVOLMAX - (uint)RawFWFile.Address), 2, PB_BATTVOLMAX);
        }

        public void WritePB_CCLIM(int Current)
        {
            // Stores half the current and drops any odd remainder, so 3000 becomes 1500 and 3001
            // also becomes 1500.
            UInt16 PB_CCLIM = Convert.ToUInt16(Current / 2);
            RawFWFile.Write((G011ParameterPos.PB_CCLIM - (uint)RawFWFile.Address), 2, PB_CCLIM);
        }

        public void WriteID_HEADER_VDO(TypeC_Data_Role Datarole)
        {
            // UFP clears the bits in 0x0380, turning 0x1980 into 0x1800. DFP clears the bits in
            // 0x3800, giving 0x0180. DRD keeps 0x1980.
            ushort ID_HEADER_VDO = 0x1980;
            switch (Datarole)
            {
                case TypeC_Data_Role.UFP:
                    ID_HEADER_VDO &= 0xFC7F;
                    break;
                case TypeC_Data_Role.DFP:
                    ID_HEADER_VDO &= 0xC7FF;
                    break;
                case TypeC_Data_Role.DRD:
                    break;
                default:
                    break;
            }
            RawFWFile.Write((G011ParameterPos.ID_HEADER_VDO - (uint)RawFWFile.Address), 2, ID_HEADER_VDO);
        }
    }
}
