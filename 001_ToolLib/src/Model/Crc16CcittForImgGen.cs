/*
 * Table-driven 16-bit CRC built on HashAlgorithm. The constructor builds a 256-entry
 * right-shifting table and zeroes the running value. HashCore folds in bytes in order and
 * HashFinal emits the value low byte first. The value carries over between HashCore calls until
 * Initialize resets it to 0.
 */
using System.Security.Cryptography;

namespace ToolLib.Model
{
    internal class Crc16CcittForImgGen : HashAlgorithm
    {
        private readonly ushort[] crc_table;
        private ushort crc;
        private readonly ushort polynomial_crc16_ccitt = 0x8408;


        public Crc16CcittForImgGen()
        {
            crc_table = BuildCrcTable(polynomial_crc16_ccitt);
            Initialize();
        }

        public override void Initialize()
        {
            crc = 0;
        }

        /// <summary>
        /// Each entry is its index shifted right eight times, with the polynomial XORed in whenever
        /// a 1 bit drops out; index 1 gives 0x1189.
        /// </summary>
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
            // The low byte of the value XORed with the input picks the entry, which is then XORed
            // with the high byte; from 0, byte 0x01 gives 0x1189.
            return (ushort)(crc_table[(c ^ b) & 0xFF] ^ (c >> 8));
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (var ii = 0; ii < cbSize; ii++)
            {
                crc = HashCore_1byte(crc, array[ibStart + ii]);
            }
        }

        protected override byte[] HashFinal()
        {
            var uc = crc;
            return new[] { (byte)(uc & 0xFF), (byte)((uc >> 8) & 0xFF) };
        }
    }
}
