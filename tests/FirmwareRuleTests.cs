using System.Linq;
using VIDWriter.Models;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the questionnaires rest on: the dual-role wattage lists, the input bounds, the
    /// changed-firmware check and the sink adapter's output lists.
    /// </summary>
    public class FirmwareRuleTests
    {
        static readonly int[] Wattages = { 15, 27, 45, 60, 100, 140 };

        // BMS offers 15-140 W; otherwise the largest wattage up to empty voltage x current x 2,
        // 180 and 240 W hidden; below 15 W nothing.
        [Theory]
        [InlineData(BB_CHGModes.BMS, 0, 0, 140)]
        [InlineData(BB_CHGModes.Board, 10000, 5000, 100)]
        [InlineData(BB_CHGModes.Manual, 25088, 12160, 140)]
        [InlineData(BB_CHGModes.Board, 7500, 1000, 15)]
        [InlineData(BB_CHGModes.Board, 7400, 1000, 0)]
        public void EPRSourceList(BB_CHGModes mode, int minVol, int cclim, int top)
        {
            var fw = new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W) { MinSysVol = minVol, CCLIM = cclim };
            Assert.Equal(Wattages.Where(w => w <= top), fw.UpdateSourceList(mode).Select(i => i.Value));
        }

        // The sink charger's lists stop at 60, 45, 27 or 15 W; BMS offers 60 W.
        [Theory]
        [InlineData(BB_CHGModes.BMS, 0, 0, 60)]
        [InlineData(BB_CHGModes.Manual, 10000, 3000, 60)]
        [InlineData(BB_CHGModes.Board, 8000, 3000, 45)]
        [InlineData(BB_CHGModes.Board, 9000, 1500, 27)]
        [InlineData(BB_CHGModes.Board, 7500, 1000, 15)]
        [InlineData(BB_CHGModes.Board, 7400, 1000, 0)]
        public void SinkChargerSourceList(BB_CHGModes mode, int minVol, int cclim, int top)
        {
            var fw = new SinkChargerFW(SinkChargerCellRanges._4_7S) { MinSysVol = minVol, CCLIM = cclim };
            Assert.Equal(Wattages.Where(w => w <= top), fw.UpdateSourceList(mode).Select(i => i.Value));
        }

        // EPR ranges, both ends inclusive: full 8000-30800 mV and above empty, empty 5120-25088 mV,
        // current 8-12160 mA; full voltage warns above 30800.
        [Theory]
        [InlineData(8000, 5120, 8, true, true, true, false)]
        [InlineData(30800, 25088, 12160, true, true, true, false)]
        [InlineData(7999, 5119, 7, false, false, false, false)]
        [InlineData(30801, 25089, 12161, false, false, false, true)]
        [InlineData(12000, 12000, 5000, false, true, true, false)]
        public void EPRInputBounds(int maxVol, int minVol, int cclim, bool maxValid, bool minValid, bool currentValid, bool maxWarn)
        {
            var fw = new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W) { MaxSysVol = maxVol, MinSysVol = minVol, CCLIM = cclim };
            Assert.Equal(new[] { maxValid, minValid, currentValid, maxWarn }, new[] { fw.IsMaxVolValid(), fw.IsMinVolValid(), fw.IsCurrentValid(), fw.IsMaxVolWarn() });
        }

        // Fixed EPR PDOs come before the AVS PDO (type bits 11) that closes the list.
        [Fact]
        public void EPRPDOsEndWithTheAVSPDO()
        {
            var pdos = VIDWriter.Models.Configs.SRCPDO.PDOConfigs.GetPDOData(SourceWattages._180W);
            var types = pdos.EPDOList.Take(pdos.NumEPDO).Select(p => p >> 30);
            Assert.Equal(Enumerable.Repeat(0u, pdos.NumEPDO - 1).Concat(new[] { 3u }), types);
        }

        // Changed: a VID other than 0xFFFF, a PID other than 0, a mode other than Board, a role
        // other than sink.
        [Theory]
        [InlineData(0xFFFF, 0, BB_CHGModes.Board, TypeC_Power_Role.SNK, false)]
        [InlineData(0x1234, 0, BB_CHGModes.Board, TypeC_Power_Role.SNK, true)]
        [InlineData(0xFFFF, 1, BB_CHGModes.Board, TypeC_Power_Role.SNK, true)]
        [InlineData(0xFFFF, 0, BB_CHGModes.BMS, TypeC_Power_Role.SNK, true)]
        [InlineData(0xFFFF, 0, BB_CHGModes.Board, TypeC_Power_Role.DRP, true)]
        public void EPRIsChangedFW(int vid, int pid, BB_CHGModes mode, TypeC_Power_Role role, bool changed)
        {
            var fw = new EPRSinkChargerFW(EPRSinkChargerBoardTypes._140W) { VID = (ushort)vid, PID = (ushort)pid, Mode = mode, PowerRole = role };
            Assert.Equal(changed, fw.IsChangedFW());
        }

        // Bypass drops 12 and 18 V and allows 5 A only at 20 V, else 3 A; normal mode allows 4 A at
        // 18 and 20 V, else 5 A.
        [Theory]
        [InlineData(false, 20000, 4)]
        [InlineData(false, 18000, 4)]
        [InlineData(false, 15000, 5)]
        [InlineData(true, 20000, 5)]
        [InlineData(true, 15000, 3)]
        public void SinkAdapterLists(bool bypass, int voltage, int amps)
        {
            var fw = new SinkAdapterFW { isBypassmode = bypass };
            fw.UpdateVoltageList();
            fw.UpdateCurrentList(fw.VoltageList.Single(v => v.Value == voltage));
            Assert.Equal(bypass ? new[] { 5000, 9000, 15000, 20000 } : new[] { 5000, 9000, 12000, 15000, 18000, 20000 }, fw.VoltageList.Select(v => v.Value));
            Assert.Equal(Enumerable.Range(1, amps).Select(a => a * 1000), fw.CurrentList.Select(c => c.Value));
        }
    }
}
