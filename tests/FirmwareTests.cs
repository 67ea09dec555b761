/*
 * Runs the writes each firmware model makes before saving on the templates in the output folder's
 * Resource directory, then reads the image back by absolute address. The order is fixed:
 * identifiers first, then the mode- and role-dependent settings, and CalcCRC last, so the stored
 * checksum is computed over the finished image. The EPR cases also pass the image through
 * IntelHexHandler and load a template rebased to 0x10000, checking that writes go by address
 * rather than by offset.
 */
using System.IO;
using System.Linq;
using ToolLib.Model;
using VIDWriter.Models;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each GenROMFW up to its save dialog, on the stand-in templates that VIDWriter.csproj copies
    /// from stubs/Resource into the output folder's Resource (and so into this one's).
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>
        /// Resolves against the test assembly's folder rather than the working directory, so the
        /// templates are found however the runner is started.
        /// </summary>
        static string Template(string name) => Path.Combine(Path.GetDirectoryName(typeof(FirmwareTests).Assembly.Location), "Resource", name);

        /// <summary>
        /// Turns an absolute address into an offset by subtracting the section's start; with a
        /// section at 0x10000, address 0x1FB18 reads offset 0xFB18.
        /// </summary>
        static ulong At(RomImageSection rom, uint address, uint size) => rom.Read(address - (uint)rom.Address, size);

        // EPRSinkChargerFW.GenROMFW before Save.
        static RomImageSection Generate(EPRSinkChargerFW m)
        {
            var fw = new G015FW(Template("PRIVEVIO-G015-EPRSinkCharger.hex"));
            fw.WriteVID(m.VID);
            fw.WritePID(m.PID);
            // Only Manual mode writes the limits; in Board mode the template's values stay.
            if (m.Mode == BB_CHGModes.Manual)
            {
                fw.WritePRM_MAX_VOLT(m.MaxSysVol);
                fw.WritePRM_MIN_VOLT(m.MinSysVol);
                fw.WritePRM_CCLIMT(m.CCLIM);
            }
            // A sink-only role leaves the template's PDOs as they are.
            if (m.PowerRole != TypeC_Power_Role.SNK)
                fw.WritePDO(m.MaxSRCWattage);
            // Comes after every write, because a byte changed afterwards inside the checksummed
            // range would no longer match the stored value.
            fw.CalcCRC();
            return fw.RawFWFile;
        }

        [Fact]
        public void EPRDualRoleAt100WInManualMode()
        {
            var rom = Generate(new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W)
            {
                VID = 0x1234, PID = 0x5678, Mode = BB_CHGModes.Manual, MaxSysVol = 16800, MinSysVol = 12000, CCLIM = 5000,
                PowerRole = TypeC_Power_Role.DRP, MaxSRCWattage = 100
            });

            Assert.Equal(new ulong[] { 0x1234, 0x5678 }, new[] { At(rom, 0x1FFD4, 2), At(rom, 0x1FFD6, 2) });
            // Read back in the order CCLIM, minimum, maximum, the reverse of the order they were
            // written.
            Assert.Equal(new ulong[] { 5000, 12000, 16800 }, new[] { At(rom, 0x1FE1C, 2), At(rom, 0x1FE1E, 2), At(rom, 0x1FE20, 2) });
            // Ports 0 and 1 (0x200 lower) hold 140 W in the template, port 0 its whole profile. At
            // 100 W both get SYS_CONF bit 12 cleared; SRC_CONF 100 W x 100, 100, 4 PDOs; SRC_CONF2
            // zero; SRCPDO's 100 W words and no EPDO.
            foreach (uint port in new uint[] { 0x1FB10, 0x1F910 })
            {
                Assert.Equal(0UL, At(rom, port, 2));
                // Worked: 10000 | 100 << 17 | 4 << 29 = 0x80C82710.
                Assert.Equal(10000UL | 100UL << 17 | 4UL << 29, At(rom, port + 2, 4));
                Assert.Equal(0UL, At(rom, port + 6, 2));
                // Ten four-byte PDO slots follow from port + 8; the seven after the three 100 W
                // words must read zero, so the 140 W entries the template held are cleared.
                Assert.Equal(new ulong[] { 0x0002D12C, 0x0004B12C, 0x000641F4, 0, 0, 0, 0, 0, 0, 0 },
                    Enumerable.Range(0, 10).Select(i => At(rom, port + 8 + 4 * (uint)i, 4)));
            }
            // 100000 is the wattage times 1000.
            Assert.Equal(100000UL, At(rom, 0x1FFAC, 4));
            // The checksum read from 0x1FFFE must equal one recomputed over the image as
            // generated.
            Assert.Equal(new Crc16("FastCRC").CalcCRC(rom, 0x4000, 0x1BFFC), At(rom, 0x1FFFE, 2));

            var path = Path.GetTempFileName();
            try
            {
                // A save and load must return the same start address and bytes, so the file
                // carries the whole image.
                IntelHexHandler.Save(path, new[] { rom });
                var saved = IntelHexHandler.Load(path);
                Assert.Equal(rom.Address, saved.Address);
                Assert.Equal(rom.Array, saved.Array);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PDOsLandAtTheirAddressesInAnImageNotStartingAtZero()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Saves only the upper 64 KB of the template, so the image G015FW loads starts at
                // 0x10000 rather than at zero.
                IntelHexHandler.Save(path, new[] { IntelHexHandler.Load(Template("PRIVEVIO-G015-EPRSinkCharger.hex")).Subsection(0x10000, 0x10000) });
                var fw = new G015FW(path);
                fw.WritePDO(100);
                // The fourth slot reads zero after the three 100 W words.
                Assert.Equal(new ulong[] { 0x0002D12C, 0x0004B12C, 0x000641F4, 0 }, Enumerable.Range(0, 4).Select(i => At(fw.RawFWFile, 0x1FB18 + 4 * (uint)i, 4)));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void EPRSinkOnlyInBoardModeKeepsTheTemplateBelowVID()
        {
            var rom = Generate(new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W)
            {
                Mode = BB_CHGModes.Board, MaxSysVol = 16800, MinSysVol = 12000, CCLIM = 5000,
                PowerRole = TypeC_Power_Role.SNK, MaxSRCWattage = 100
            });

            var template = IntelHexHandler.Load(Template("PRIVEVIO-G015-EPRSinkCharger.hex"));
            // Board mode with a sink role writes only VID, PID and the checksum, so every byte
            // below 0x1FFD4 equals the template's.
            Assert.Equal(template.Subsection(0, 0x1FFD4).Array, rom.Subsection(0, 0x1FFD4).Array);
        }

        [Fact]
        public void SinkChargerDualRoleInManualMode()
        {
            var m = new SinkChargerFW(SinkChargerCellRanges._4_7S)
            {
                VID = 0x1234, PID = 0x5678, Mode = BB_CHGModes.Manual, MaxSysVol = 29000, MinSysVol = 20000, CCLIM = 5000,
                PowerRole = TypeC_Power_Role.DRP, MaxSRCWattage = 27
            };

            // SinkChargerFW.GenROMFW before Save, for a dual role at 27 W in Manual mode.
            var fw = new G011FW(Template("PRIVEVIO-251-SinkCharger.hex"));
            fw.WriteVID(m.VID);
            fw.WritePID(m.PID);
            fw.WriteCTRL_CONF(m.PowerRole, m.DataRole);
            fw.WriteCTRL_CONF2(m.MaxSRCWattage, m.PowerRole, 2); // GenROMFW's PDP column for 27 W
            fw.WriteDEV_CONF2(m.PowerRole);
            fw.WriteID_HEADER_VDO(m.DataRole);
            fw.WritePB_BATTVOLMAX(m.MaxSysVol);
            fw.WritePB_BATTVOLMIN(m.MinSysVol);
            fw.WritePB_CCLIM(m.CCLIM);
            fw.CalcCRC();
            var rom = fw.RawFWFile;

            // 27 W in 250 mW units, FRS 0x400, PDP column 2 x 0x2000.
            Assert.Equal((ulong)(108 + 0x400 + 2 * 0x2000), At(rom, 0xF832, 2));
            // The 5000 mA passed to WritePB_CCLIM reads back as 2500 at 0xF9C4.
            Assert.Equal(new ulong[] { 20000, 29000, 2500 }, new[] { At(rom, 0xF9BE, 2), At(rom, 0xF9C0, 2), At(rom, 0xF9C4, 2) });
            // 0xF800 + 0x3FE = 0xFBFE, the address the checksum is read from.
            Assert.Equal(new Crc16("CRC-CCITT").CalcCRC(rom, 0xF800, 0x3FE), At(rom, 0xFBFE, 2));
        }

        [Fact]
        public void SinkAdapterWritesVIDAndPID()
        {
            var m = new SinkAdapterFW { VID = 0x1234, PID = 0x5678 };

            // SinkAdapterFW.GenROMFW before Save.
            var fw = new G011FW(Template("PRIVEVIO-251-SinkAdapter.hex"));
            fw.WriteVID(m.VID);
            fw.WritePID(m.PID);
            fw.CalcCRC();
            var rom = fw.RawFWFile;

            // The sink adapter template keeps VID and PID at 0xF806 and 0xF808, not at the G015
            // addresses.
            Assert.Equal(new ulong[] { 0x1234, 0x5678 }, new[] { At(rom, 0xF806, 2), At(rom, 0xF808, 2) });
            Assert.Equal(new Crc16("CRC-CCITT").CalcCRC(rom, 0xF800, 0x3FE), At(rom, 0xFBFE, 2));
        }
    }
}
