/*
 * Describes one value or text string stored in a RomImageSection by byte offset, byte size and an
 * optional bit range, and reads or writes it through the section's little-endian accessors.
 * Numbers go through the bit-range Read and Write; text is stored one byte per character or two
 * bytes per UTF-16 unit, ending at the first zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ToolLib.Model
{
    public class RomImageField
    {
        private RomImageSection section;
        private uint offset;
        private uint size;
        private uint bitpos;
        public uint bitwidth { get; private set; }

        public RomImageField(RomImageSection section, uint offset, uint size)
        {
            this.section = section;
            this.offset = offset;
            this.size = size;
            this.bitpos = 0;
            // Without a bit range the whole field is the value, so a 4-byte field covers bits 0 to
            // 31.
            this.bitwidth = size * 8;
        }

        public RomImageField(RomImageSection section, uint offset, uint size, uint bitpos, uint bitwidth)
        {
            this.section = section;
            this.offset = offset;
            this.size = size;
            this.bitpos = bitpos;
            this.bitwidth = bitwidth;
        }

        public long Value
        {
            get { return (long)this.section.Read(this.offset, this.size, this.bitpos, this.bitwidth); }
            set { this.section.Write(this.offset, this.size, this.bitpos, this.bitwidth, (ulong)value); }
        }

        /// <summary>
        /// Clears every byte first, so shorter text is followed by zeros. Characters beyond the
        /// field's capacity are dropped; a single-byte encoding stores the low byte of each char,
        /// and both UTF-16 encodings write each unit through the little-endian Write. Any other
        /// encoding leaves the field zeroed.
        /// </summary>
        public void SetText(string text, Encoding encoding)
        {
            for (var i = 0; i < this.size; i++)
            {
                this.section.Write((uint)i + this.offset, 1, 0, 8, 0);
            }
            if (encoding.IsSingleByte)
            {
                for (var i = 0; i < Math.Min(text.Length, this.size); i++)
                {
                    this.section.Write((uint)i + this.offset, 1, 0, 8, text[i]);
                }
            }
            else if (encoding == Encoding.BigEndianUnicode || encoding == Encoding.Unicode)
            {
                for (var i = 0; i < Math.Min(text.Length, this.size / 2); i++)
                {
                    var code = (UInt16)text[i];
                    this.section.Write((uint)i * 2 + this.offset, 2, 0, 16, code);
                }
            }
        }

        /// <summary>
        /// Reads until the first zero unit or the end of the field; a 6-byte field holding A, B and
        /// four zero bytes gives AB in single-byte mode. Unlike SetText, an unrecognised encoding
        /// throws.
        /// </summary>
        public string GetText(Encoding encoding)
        {
            string text = "";
            if (encoding.IsSingleByte)
            {
                for (var i = 0; i < this.size; i++)
                {
                    var code = (char)section.Read((uint)i + this.offset, 1, 0, 8);
                    if (code == '\0')
                        break; 
                    text += code;
                }
            }
            else if (encoding == Encoding.BigEndianUnicode || encoding == Encoding.Unicode)
            {
                for (var i = 0; i < this.size / 2; i++)
                {
                    var code = (char)section.Read((uint)i * 2 + this.offset, 2, 0, 16);
                    if (code == '\0')
                        break;
                    text += code;
                }
            }
            else
            {
                throw new ArgumentException("Unknown encoding detected.");
            }
            return text;
        }
    }
    public class RomImageFieldDictionary : Dictionary<string, RomImageField>
    {
    }
}
