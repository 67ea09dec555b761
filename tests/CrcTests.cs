using System;
using System.Text;
using ToolLib.Model;
using Xunit;

namespace Tests
{
    public class CrcTests
    {
        /// <summary>
        /// 0x2189 is the published check value of CRC-16/KERMIT for "123456789". FastCRC reads each
        /// 32-bit word byte-swapped, so "43218765" is CRC-16/XMODEM of "12345678": 0x9015, computed
        /// with Python's binascii.crc_hqx (whose XMODEM check for "123456789" is the published
        /// 0x31C3).
        /// </summary>
        [Theory]
        [InlineData("CRC-CCITT", "123456789", 0x2189)]
        [InlineData("FastCRC", "43218765", 0x9015)]
        public void KnownData(string crcType, string data, int expected)
        {
            var bytes = Encoding.ASCII.GetBytes(data);
            var section = new RomImageSection(0x1000, (uint)bytes.Length + 4);
            section.Paste(new RomImageSection(0x1002, (uint)bytes.Length, bytes, 0));

            Assert.Equal(expected, new Crc16(crcType).CalcCRC(section, 0x1002, bytes.Length));
        }

        [Fact]
        public void RangeOutsideSectionAndUnknownTypeThrow()
        {
            var section = new RomImageSection(0x1000, 8);
            Assert.Throws<ArgumentException>(() => new Crc16("CRC-CCITT").CalcCRC(section, 0x1004, 8));
            Assert.Throws<NotImplementedException>(() => new Crc16("CRC-32"));
        }
    }
}
