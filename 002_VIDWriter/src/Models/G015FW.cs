/*
 * Patches a G015 firmware image loaded from Intel HEX, writing IDs, charge limits and per-port
 * source power settings at the addresses in G015ParameterPos. WritePDO drives the port writes: it
 * reads each port's configured maximum, and for every port that can supply the requested wattage
 * it rewrites the system and source configuration and the PDO tables. A per-port address is port
 * 0's address plus the port number times the distance from port 0 to port 1.
 */
using System;
using ToolLib.Model;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class G015FW : G015ParameterPos
    {
        /// <summary>
        /// Names the algorithm handed to Crc16; it differs from the one G011FW uses.
        /// </summary>
        public static string CRCMode = "FastCRC";
        private Crc16 CRCcalcurator;
        public G015FW(string Path)
        {
            RawFWFile = IntelHexHandler.Load(Path);
            CRCcalcurator = new Crc16(CRCMode);
        }

        public void WriteVID(ushort VID)
        {
            RawFWFile.Write((PD_VID - (uint)RawFWFile.Address), 2, VID);
        }

        public void WritePID(ushort PID)
        {
            RawFWFile.Write((PD_PID - (uint)RawFWFile.Address), 2, PID);
        }

        /// <summary>
        /// Must run last. The range runs from 0x4000 to 0x1FFFB, so every write in this class falls
        /// inside it.
        /// </summary>
        public void CalcCRC()
        {
            UInt16 CRC = CRCcalcurator.CalcCRC(RawFWFile, (int)PosCRCCalcStart, (int)CRCCalcSize);
            RawFWFile.Write((G015ParameterPos.CRC - (uint)RawFWFile.Address), 2, CRC);
        }

        public void WritePRM_MIN_VOLT(int MinSysVol)
        {
            UInt16 PRM_MIN_VOLT = Convert.ToUInt16(MinSysVol);
            RawFWFile.Write((G015ParameterPos.PRM_MIN_VOLT - (uint)RawFWFile.Address), 2, PRM_MIN_VOLT);
        }

        public void WritePRM_MAX_VOLT(int MaxSysVol)
        {
            UInt16 PRM_MAX_VOLT = Convert.ToUInt16(MaxSysVol);
            RawFWFile.Write((G015ParameterPos.PRM_MAX_VOLT - (uint)RawFWFile.Address), 2, PRM_MAX_VOLT);
        }

        public void WritePRM_CCLIMT(int Current)
        {
            // Written unscaled, unlike G011FW.WritePB_CCLIM, which halves the current.
            UInt16 PRM_CCLIMT = Convert.ToUInt16(Current);
            RawFWFile.Write((G015ParameterPos.PRM_CCLIMT - (uint)RawFWFile.Address), 2, PRM_CCLIMT);
        }

        public void WriteSYS_CONF(int _Port, int SrcMaxPower)
        {
            // Stride between ports, here -0x200 (wrapping as uint). Port n lies n strides after
            // port 0.
            uint PortDif = P1_SYS_CONF - P0_SYS_CONF;
            uint RomAddress = P0_SYS_CONF + PortDif * (uint)_Port;
            UInt16 SYS_CONF = Convert.ToUInt16(RawFWFile.Read((RomAddress - (uint)RawFWFile.Address), 2));
            // Sets the 0x1000 bit only when the power exceeds 100 and keeps the other bits read
            // from the image; 140 sets the bit and 100 clears it.
            if (SrcMaxPower <= 100)
            {
                SYS_CONF &= 0xEFFF;
            }
            else
            {
                SYS_CONF |= 0x1000;
            }
            RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 2, SYS_CONF);
        }

        public void WriteSRC_CONF(int _Port, int _SrcMaxPower, int _MaxPDO)
        {
            uint PortDif = P1_SRC_CONF - P0_SRC_CONF;
            uint RomAddress = P0_SRC_CONF + PortDif * (uint)_Port;
            // The field given by 0 and 17, which ReadSRC_CONF_MaxPower also reads, gets the power
            // times 100. The next field gets the power capped at 100, and the last gets the PDO
            // count. For 140 and 4 these are 14000, 100 and 4.
            RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 4, 0, 17, (ulong)(_SrcMaxPower * 100));
            if (_SrcMaxPower <= 100)
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 4, 17, 7, (ulong)_SrcMaxPower);
            }
            else
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 4, 17, 7, 100);
            }
            RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 4, 29, 3, (ulong)_MaxPDO);
        }

        public void WriteSRC_CONF2(int _Port, int _SrcMaxPower, int _MaxEPDO)
        {
            uint PortDif = P1_SRC_CONF2 - P0_SRC_CONF2;
            uint RomAddress = P0_SRC_CONF2 + PortDif * (uint)_Port;
            // A power of 100 or less stores 0, and a higher power stores itself, so 240 stores
            // 240. The second write stores the extended PDO count.
            if (_SrcMaxPower <= 100)
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 2, 0, 8, 0);
            }
            else
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 2, 0, 8, (ulong)_SrcMaxPower);
            }
            RawFWFile.Write((RomAddress - (uint)RawFWFile.Address), 2, 13, 3, (ulong)_MaxEPDO);
        }

        public void WriteSRC_PDO(int _Port, UInt32[] _PDOList)
        {
            uint PortDif = P1_SRC_PDO2 - P0_SRC_PDO2;
            // PDODif is the spacing between consecutive PDO slots. The loop writes six 4-byte
            // words from PDO2 on, so _PDOList needs at least six entries or indexing throws.
            uint PDODif = P0_SRC_PDO3 - P0_SRC_PDO2;
            uint RomAddress = P0_SRC_PDO2 + PortDif * (uint)_Port;
            for (int i=2; i <=7; i++)
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address + PDODif * (uint)(i - 2)), 4, _PDOList[i - 2]);
            }

        }

        public void WriterSRC_EPDO(int _Port, UInt32[] _EPDOList)
        {
            uint PortDif = P1_SRC_EPDO1 - P0_SRC_EPDO1;
            uint PDODif = P0_SRC_EPDO2 - P0_SRC_EPDO1;
            uint RomAddress = P0_SRC_EPDO1 + PortDif * (uint)_Port;
            // Writes four words starting at EPDO1, so _EPDOList needs at least four entries.
            for (int i = 1; i <= 4; i++)
            {
                RawFWFile.Write((RomAddress - (uint)RawFWFile.Address + PDODif * (uint)(i - 1)), 4, _EPDOList[i - 1]);
            }
        }

        public void WriteSYS_POWER(int _SrcNaxPower)
        {
            // Stored as the power times 1000, so 140 becomes 140000.
            UInt32 SYS_POWER = Convert.ToUInt32(_SrcNaxPower * 1000);
            RawFWFile.Write((G015ParameterPos.SYS_POWER - (uint)RawFWFile.Address), 4, SYS_POWER);
        }
        public int ReadSRC_CONF_MaxPower(int _Port)
        {
            uint PortDif = P1_SRC_CONF - P0_SRC_CONF;
            uint RomAddress = P0_SRC_CONF + PortDif * (uint)_Port;
            return (int)RawFWFile.Read((RomAddress - (uint)RawFWFile.Address), 4, 0, 17);
        }
        public int ReadSYS_POWER()
        {
            return (int)RawFWFile.Read((SYS_POWER - (uint)RawFWFile.Address), 4);
        }

        public void WritePDO(int _sourceWattages)
        {
            bool IsWritten = false;
            // Only ports 0, 1 and 2 are visited.
            for (int port=0; port < 3; port++)
            {
                int SRC_CONF_MaxPower = ReadSRC_CONF_MaxPower(port);
                // The stored field is compared with the request times 100. A request of 140 passes
                // on a port holding 14000 or more and skips a port holding 10000.
                if (_sourceWattages * 100 <= SRC_CONF_MaxPower)
                {
                    // The int is cast to SourceWattages, so a wattage with no matching case gets
                    // GetPDOData's zero counts and zero tables.
                    var pdos = SRCPDO.PDOConfigs.GetPDOData((SourceWattages)_sourceWattages);
                    WriteSYS_CONF(port, _sourceWattages);
                    WriteSRC_CONF(port, _sourceWattages, pdos.NumPDO);
                    WriteSRC_CONF2(port, _sourceWattages, pdos.NumEPDO);
                    WriteSRC_PDO(port, pdos.PDOList);
                    WriterSRC_EPDO(port, pdos.EPDOList);
                    IsWritten = true;
                }
            }
            // SYS_POWER is rewritten only when some port was updated and the request does not
            // exceed the stored total, so this can lower it but never raise it. A request of 140
            // with 100000 stored leaves it unchanged.
            if (IsWritten && _sourceWattages * 1000 <= ReadSYS_POWER())
            {
                WriteSYS_POWER(_sourceWattages);
            }
        }

    }
}
