/*
 * Checks RomImageSection's little- and big-endian reads and writes, its bit-field access, and
 * RomImageField's encoding of text into a fixed number of bytes.
 */
using System.Linq;
using System.Text;
using ToolLib.Model;
using Xunit;

namespace Tests
{
    public class RomImageTests
    {
        [Fact]
        public void LittleAndBigEndianValues()
        {
            var section = new RomImageSection(0x100, 8, new byte[] { 0, 0x12, 0x34, 0x56, 0, 0, 0, 0 }, 0);

            // Bytes 12 34 56 at offset 1 read as 0x563412 in little-endian order and as 0x123456
            // in big-endian order.
            Assert.Equal(0x563412UL, section.Read(1, 3));
            Assert.Equal(0x123456UL, section.ReadBigEndian(1, 3));

            // A two-byte write keeps only the low bytes CD AB of 0xFFABCD; the writes also mark
            // the section Dirty.
            section.Write(4, 2, 0xFFABCD);
            section.WriteBigEndian(6, 2, 0xABCD);
            Assert.Equal(new byte[] { 0, 0x12, 0x34, 0x56, 0xCD, 0xAB, 0xAB, 0xCD }, section.Array.ToArray());
            Assert.True(section.Dirty);
        }

        [Fact]
        public void BitFieldsKeepTheOtherBits()
        {
            var section = new RomImageSection(0, 4, new byte[] { 0xFF, 0xFF, 0x12, 0x34 }, 0);
            var field = new RomImageField(section, 0, 2, 4, 8);

            // The field is bits 4 to 11 of the little-endian word 0xFFFF: 0x1A5 is cut to 0xA5,
            // giving 0xFA5F, stored as 5F FA with the outer bits still set.
            field.Value = 0x1A5;
            Assert.Equal(0xA5, field.Value);
            Assert.Equal(new byte[] { 0x5F, 0xFA }, section.Array.Take(2).ToArray());

            // Big-endian 12 34 is 0x1234; bits 4 to 11 give 0x23, and writing 0xF to bits 0 to 3
            // gives 0x123F.
            Assert.Equal(0x23UL, section.ReadBigEndian(2, 2, 4, 8));
            section.WriteBigEndian(2, 2, 0, 4, 0xF);
            Assert.Equal(new byte[] { 0x12, 0x3F }, section.Array.Skip(2).ToArray());
        }

        [Fact]
        public void TextIsCutToTheFieldAndZeroPadded()
        {
            var section = new RomImageSection(0, 12, Enumerable.Repeat((byte)0xEE, 12).ToArray(), 0);
            var ascii = new RomImageField(section, 0, 6);
            var utf16 = new RomImageField(section, 6, 6);

            ascii.SetText("ABCDEFGH", Encoding.ASCII);
            Assert.Equal("ABCDEF", ascii.GetText(Encoding.ASCII));
            // The shorter text zero-fills the rest of the field, clearing CDEF from the earlier
            // write, and GetText stops at that padding.
            ascii.SetText("AB", Encoding.ASCII);
            utf16.SetText("A\u00e9", Encoding.Unicode);

            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0, 0, 0, 0x41, 0, 0xE9, 0, 0, 0 }, section.Array.ToArray());
            Assert.Equal("AB", ascii.GetText(Encoding.ASCII));
            Assert.Equal("A\u00e9", utf16.GetText(Encoding.Unicode));
        }
    }
}
