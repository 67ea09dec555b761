/*
 * Checks IntelHexHandler against RomImageSection in five ways: a one-record file round trip,
 * rejection of a bad checksum, several sections saved and reloaded as one section spanning them,
 * the 1 MB output limit, and ProjectUtil.OverwriteSection taking a smaller target's range from a
 * loaded image. Filled makes every byte depend on its absolute address, so data read back at a
 * wrong address shows up as a mismatch.
 */
using System;
using System.IO;
using System.Linq;
using ToolLib.Model;
using ToolLib.Model.Project;
using Xunit;

namespace Tests
{
    public class IntelHexTests
    {
        /// <summary>
        /// An Intel HEX data record of 4 bytes at 0x0010, then the end-of-file record. The checksum
        /// is the two's complement of 0x04+0x10+0x01+0x02+0x03+0x04 = 0x1E, which is 0xE2.
        /// </summary>
        static readonly string Hex = ":0400100001020304E2" + Environment.NewLine + ":00000001FF" + Environment.NewLine;

        // A section whose bytes follow from their absolute addresses.
        static RomImageSection Filled(int address, int size)
        {
            var section = new RomImageSection((uint)address, (uint)size);
            for (var i = 0; i < size; i++)
                section.Write((uint)i, 1, (ulong)((address + i) ^ (address + i) >> 8 ^ 0x5A));
            return section;
        }

        static RomImageSection SaveAndLoad(params RomImageSection[] sections)
        {
            // The finally block deletes the file after Load has returned its section.
            var path = Path.GetTempFileName();
            try
            {
                IntelHexHandler.Save(path, sections);
                return IntelHexHandler.Load(path);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void LoadAndSaveKeepTheFile()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, Hex);
                var section = IntelHexHandler.Load(path);
                Assert.Equal(0x10, section.Address);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, section.Array);
                IntelHexHandler.Save(path, new[] { section });
                // Saving the loaded section reproduces the text exactly, line ends included.
                Assert.Equal(Hex, File.ReadAllText(path));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void BadChecksumIsRefused()
        {
            // With E3 the record's bytes no longer sum to zero.
            var ex = Assert.Throws<InvalidDataException>(() => IntelHexHandler.Read(new StringReader(Hex.Replace("E2", "E3"))));
            Assert.Equal("Checksum failed.", ex.Message);
        }

        // Pairs of address and size, in the order the sections are written.
        [Theory]
        [InlineData(0x20000, 0x40)]
        [InlineData(0x20000, 0x10, 0x100, 0x10)]
        [InlineData(0xFFF0, 0x40)]
        public void SectionsReadBackAtTheirAddresses(params int[] ranges)
        {
            var sections = Enumerable.Range(0, ranges.Length / 2).Select(i => Filled(ranges[2 * i], ranges[2 * i + 1])).ToArray();
            var loaded = SaveAndLoad(sections);
            // Several sections load back as one that runs from the lowest start to the highest
            // end; the 0xFFF0 case crosses the 64 KB boundary at 0x10000.
            Assert.Equal(sections.Min(s => s.Address), loaded.Address);
            Assert.Equal(sections.Max(s => s.Address + s.Size), loaded.Address + loaded.Size);
            foreach (var s in sections)
                Assert.Equal(s.Array, loaded.Subsection((uint)s.Address, (uint)s.Size).Array);
        }

        [Fact]
        public void OutputStopsAt1MB()
        {
            // 0xFFFF0 + 0x20 passes 0x100000; TextWriter.Null discards anything written before the
            // throw.
            Assert.Throws<NotImplementedException>(() => IntelHexHandler.Write(TextWriter.Null, new[] { Filled(0xFFFF0, 0x20) }));
        }

        [Fact]
        public void OverwriteSectionTakesTheTargetsRangeFromALargerFile()
        {
            var target = new RomImageSection(0x2000, 0x10);
            // The source covers 0x1000 to 0x3000, and the target must receive the bytes of its own
            // 0x2000 to 0x200F range.
            ProjectUtil.OverwriteSection(ref target, SaveAndLoad(Filled(0x1000, 0x2000)));
            Assert.Equal(Filled(0x2000, 0x10).Array, target.Array);
        }
    }
}
