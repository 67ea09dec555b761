/*
 * Computes a 16-bit CRC through one of two table-driven HashAlgorithm classes picked by name; any
 * other name throws. The section overload checks the range and turns an absolute address into an
 * array offset before making the same hash call.
 */
using System;
using System.Linq;

namespace ToolLib.Model
{
    public class Crc16
    {
        private System.Security.Cryptography.HashAlgorithm impl;

        public Crc16(string crcType)
        {
            switch (crcType)
            {
                case "CRC-CCITT":
                    impl = new Crc16CcittForImgGen();
                    break;
                case "FastCRC":
                    impl = new FastCrc();
                    break;
                default:
                    throw new NotImplementedException("Unknown CRC type '" + crcType + "'");
            }
        }

        public ushort CalcCRC(byte[] data, int offset, int count)
        {
            byte[] array = impl.ComputeHash(data, offset, count);
            // The hash output puts the low byte first, so {0x34, 0x12} gives 0x1234.
            return (ushort)(array[0] + array[1] * 256);
        }

        public ushort CalcCRC(RomImageSection section, int targetAddress, int targetSize)
        {
            if (targetAddress < section.Address || targetAddress + targetSize > section.Address + section.Size)
                throw new ArgumentException("Target address is out of range");
            byte[] args = section.Array.ToArray();
            // For a section at 0x1000, address 0x1010 becomes offset 0x10.
            return CalcCRC(args, (int)(targetAddress - section.Address), targetSize);
        }
    }
}
