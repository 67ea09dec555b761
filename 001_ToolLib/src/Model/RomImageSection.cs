/*
 * Holds a byte copy of one addressed region of a ROM image and reads and writes integers at byte
 * offsets relative to that region, in little-endian or big-endian order and optionally confined to
 * a bit range. Every write sets Dirty, which raises DirtyChanged only when the flag actually
 * changes; ClearDirty resets it. Subsection copies a range out as a new section, and Paste copies
 * a section back in at its own address, so regions are matched by absolute address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ToolLib.Model.Expression;

namespace ToolLib.Model
{
    public class RomImageSection : ExpressionParser.IPropertyContainer
    {
        private bool dirty;
        private byte[] image;

        public RomImageSection(uint address, uint size)
        {
            this.Address = address;
            this.Size = size;
            this.image = new byte[size];
        }

 

        /// <summary>
        /// Copies size bytes of byteArray starting at index; Array.Copy throws if the array is too
        /// short.
        /// </summary>
        public RomImageSection(uint address, uint size, byte[] byteArray, int index)
        {
            this.image = new byte[size];
            System.Array.Copy(byteArray, index, this.image, 0, size);
            this.Address = address;
            this.Size = size;
        }

        [ToolLib.Model.Expression.Expression("Address")]
        public long Address { get; }
        [ToolLib.Model.Expression.Expression("Size")]
        public long Size { get; }
        public bool Dirty
        {
            get
            {
                return this.dirty;
            }
            private set
            {
                if (dirty != value)
                {
                    dirty = value;
                    this.DirtyChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler DirtyChanged;

        public void ClearDirty() { this.Dirty = false; }
        /// <summary>
        /// Replaces the buffer with a new zeroed one of Size bytes and marks the section dirty.
        /// </summary>
        public void ZeroAll()
        {
            this.image = new byte[this.Size];
            this.Dirty = true;
        }

        /// <summary>
        /// Copies size bytes into the low end of an 8-byte buffer and decodes them as
        /// little-endian, so size 2 over bytes 34 12 gives 0x1234. size must not exceed 8.
        /// </summary>
        public UInt64 Read(UInt32 offset, UInt32 size)
        {
            var temp = new byte[8];
            System.Array.Copy(this.image, offset, temp, 0, size);
            if (!System.BitConverter.IsLittleEndian)
            {
                System.Array.Reverse(temp);
            }
            return System.BitConverter.ToUInt64(temp, 0);
        }

        /// <summary>
        /// Places the bytes at the high end of the buffer so they decode as big-endian: size 2 over
        /// bytes 12 34 gives 0x1234.
        /// </summary>
        public UInt64 ReadBigEndian(UInt32 offset, UInt32 size)
        {
            var temp = new byte[8];
            System.Array.Copy(this.image, offset, temp, 8 - size, size);
            if (System.BitConverter.IsLittleEndian)
            {
                System.Array.Reverse(temp);
            }
            return System.BitConverter.ToUInt64(temp, 0);
        }

        /// <summary>
        /// Shifts right by bitpos and keeps bitwidth bits. Width 64 skips the mask because the
        /// shift count wraps and 1UL &lt;&lt; 64 would give a mask of 0. Example: byte 0xB4, bitpos
        /// 2, bitwidth 3 gives (0xB4 &gt;&gt; 2) &amp; 7 = 45 &amp; 7 = 5.
        /// </summary>
        public UInt64 Read(UInt32 offset, UInt32 size, UInt32 bitpos, UInt32 bitwidth)
        {
            if (size > 8 || bitwidth + bitpos > 64 || bitpos >= 64)
                throw new ArgumentException("bitwidth, bitpos, or size is too big.");

            if (bitwidth == 64)
            {
                return Read(offset, size) >> (int)bitpos;
            }
            else
            {
                return (Read(offset, size) >> (int)bitpos) & (((1UL) << (int)bitwidth) - 1);
            }
        }
        public UInt64 ReadBigEndian(UInt32 offset, UInt32 size, UInt32 bitpos, UInt32 bitwidth)
        {
            if (size > 8 || bitwidth + bitpos > 64 || bitpos >= 64)
                throw new ArgumentException("bitwidth, bitpos, or size is too big.");

            if (bitwidth == 64)
            {
                return ReadBigEndian(offset, size) >> (int)bitpos;
            }
            else
            {
                return (ReadBigEndian(offset, size) >> (int)bitpos) & (((1UL) << (int)bitwidth) - 1);
            }
        }
        /// <summary>
        /// Writes the low size bytes of value in little-endian order; higher bytes are dropped.
        /// </summary>
        public void Write(UInt32 offset, UInt32 size, UInt64 value)
        {
            var temp = BitConverter.GetBytes(value);
            if (!System.BitConverter.IsLittleEndian)
            {
                System.Array.Reverse(temp);
            }
            System.Array.Copy(temp, 0, this.image, offset, size);
            this.Dirty = true;
        }
        /// <summary>
        /// Reverses to big-endian, then moves the last size bytes to the front so the low-order
        /// bytes are written: value 0x1234 with size 2 writes 12 34.
        /// </summary>
        public void WriteBigEndian(UInt32 offset, UInt32 size, UInt64 value)
        {
            var temp = BitConverter.GetBytes(value);
            if (System.BitConverter.IsLittleEndian)
            {
                System.Array.Reverse(temp);
            }
            System.Array.Copy(temp, 8 - size, temp, 0, size);
            System.Array.Copy(temp, 0, this.image, offset, size);
            this.Dirty = true;
        }
        /// <summary>
        /// Read-modify-write: clears the bitwidth bits at bitpos in the current big-endian value,
        /// ORs in the masked value and writes all size bytes back; width 64 replaces the value
        /// outright. Example: byte 0xFF, bitpos 4, bitwidth 2, value 1 gives mask 3, 0xFF &amp;
        /// ~0x30 = 0xCF, then | 0x10 = 0xDF.
        /// </summary>
        public void WriteBigEndian(UInt32 offset, UInt32 size, UInt32 bitpos, UInt32 bitwidth, UInt64 value)
        {
            if (size > 8 || bitwidth + bitpos > 64 || bitpos >= 64)
                throw new ArgumentException("bitwidth, bitpos, or size is too big.");
            UInt64 v = 0;
            v = ReadBigEndian(offset, size);
            if (bitwidth == 64)
            {
                v = 0;
            }
            else
            {
                var mask = ((1UL) << (int)bitwidth) - 1;
                value &= mask;
                v &= ~(mask << (int)bitpos);
            }
            v |= (value << (int)bitpos);
            WriteBigEndian(offset, size, v);
            this.Dirty = true;
        }
        /// <summary>
        /// Little-endian form of the bit-range write above; value bits above bitwidth are
        /// discarded.
        /// </summary>
        public void Write(UInt32 offset, UInt32 size, UInt32 bitpos, UInt32 bitwidth, UInt64 value)
        {
            if (size > 8 || bitwidth + bitpos > 64 || bitpos >= 64)
                throw new ArgumentException("bitwidth, bitpos, or size is too big.");

            UInt64 v = 0;
            v = Read(offset, size);
            if (bitwidth == 64)
            {
                v = 0;
            }
            else
            {
                var mask = ((1UL) << (int)bitwidth) - 1;
                value &= mask;
                v &= ~(mask << (int)bitpos);
            }
            v |= (value << (int)bitpos);
            Write(offset, size, v);
            this.Dirty = true;
        }
 
        /// <summary>
        /// Returns a new section holding a copy of the absolute range from addr to addr + size, or
        /// null when that range is not wholly inside this section.
        /// </summary>
        public RomImageSection Subsection(UInt32 addr, UInt32 size)
        {
            if (this.Address > addr || this.Address + this.Size < addr + size)
            {
                //範囲外アクセスは無視して良いかな.
                return null;
            }
                
            var sub = new RomImageSection(addr, size);
            for (var i = 0; i < size; i++)
            {
                sub.Write((UInt32)i, 1, (byte)this.Read((UInt32)(addr - this.Address) + (UInt32)i, 1));
            }
            return sub;
        }
        /// <summary>
        /// マスクなし, BIGENDIANでの8bit読み出しの高速版
        /// </summary>
        public IReadOnlyCollection<byte> Array { get  {return image; }} 
        /// <summary>
        /// Copies src byte by byte to offset src.Address minus Address, marking this section dirty;
        /// src must lie entirely inside this section or ArgumentException is thrown.
        /// </summary>
        public void Paste(RomImageSection src)
        {
            if (this.Address > src.Address || this.Address + this.Size < src.Address + src.Size)
            {
                throw new System.ArgumentException("The range of section is strayed.");
            }
            else
            {
                for (var i = 0; i < src.Size; i++)
                {
                    this.Write((UInt32)(src.Address - this.Address + i), 1, src.Read((UInt32)i, 1));
                }
            }
        }

    }

    public class RomImageSectionDictionary : Dictionary<String, RomImageSection>
    {

    }
}
