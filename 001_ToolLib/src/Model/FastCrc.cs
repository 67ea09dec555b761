/*
 * Uses the same table, polynomial, zero start and per-byte step as the CCITT class. Input is taken
 * four bytes at a time in reverse order, with each byte bit-reversed before it is folded in. The
 * final value is bit-reversed before it is emitted low byte first, so the same bytes give a
 * different result from the CCITT class.
 */
using System.Security.Cryptography;

namespace ToolLib.Model
{
    internal class FastCrc : HashAlgorithm
    {
        private readonly ushort[] crc_table;
        private ushort crc;
        private readonly ushort polynomial_fast_crc16 = 0x8408;

        public FastCrc()
        {
            crc_table = BuildCrcTable(polynomial_fast_crc16);
            doInitialize();
        }

        private void doInitialize()
        {
            crc = 0;
        }

        public override void Initialize()
        {
            doInitialize();
        }

        private static ushort[] BuildCrcTable(ushort polynomial)
        {
            var table = new ushort[256];

            for (var i = 0; i < table.Length; i++)
            {
                var value = (ushort)i;
                for (var j = 0; j < 8; j++)
                {
                    value = (ushort)((value & 1) != 0
                        ? (polynomial ^ (value >> 1))
                        : (value >> 1));
                }
                table[i] = value;
            }
            return table;
        }

        private ushort HashCore_1byte(ushort c, byte b)
        {
            return (ushort)(crc_table[(c ^ b) & 0xFF] ^ (c >> 8));
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            // The loop steps by four and reads bytes i+3 down to i, so count is handled in whole
            // 4-byte groups; bytes 00 01 02 03 are folded in as 03, 02, 01, 00.
            for (var i = 0; i < cbSize; i += 4)
            {
                crc = HashCore_1byte(crc, reverse_bits(array[ibStart + i + 3]));
                crc = HashCore_1byte(crc, reverse_bits(array[ibStart + i + 2]));
                crc = HashCore_1byte(crc, reverse_bits(array[ibStart + i + 1]));
                crc = HashCore_1byte(crc, reverse_bits(array[ibStart + i]));
            }
        }

        /// <summary>
        /// Reverses all 32 bits by swapping adjacent bits, then pairs, nibbles, bytes and finally
        /// the two halves.
        /// </summary>
        private uint reverse_bits(uint v)
        {
            v = (((v >> 1) & 0x55555555) | ((v & 0x55555555) << 1));
            v = (((v >> 2) & 0x33333333) | ((v & 0x33333333) << 2));
            v = (((v >> 4) & 0x0F0F0F0F) | ((v & 0x0F0F0F0F) << 4));
            v = (((v >> 8) & 0x00FF00FF) | ((v & 0x00FF00FF) << 8));
            v = (v >> 16) | (v << 16);
            return v;
        }

        /// <summary>
        /// Reverses the bits of one byte: 0x01 becomes 0x80 and 0x0C becomes 0x30.
        /// </summary>
        private byte reverse_bits(byte v)
        {
            v = (byte)(((v & 0xF0) >> 4) | ((v & 0x0F) << 4));
            v = (byte)(((v & 0xCC) >> 2) | ((v & 0x33) << 2));
            v = (byte)(((v & 0xAA) >> 1) | ((v & 0x55) << 1));
            return v;
        }

        protected override byte[] HashFinal()
        {
            // A ushort widens to uint but not to byte, so the 32-bit overload runs; shifting right
            // by 16 leaves the 16-bit reversal, so 0x0001 becomes 0x8000.
            var uc = (ushort)(reverse_bits(crc) >> 16);
            return new[] { (byte)(uc & 0xFF), (byte)((uc >> 8) & 0xFF) };
        }
    }
}
