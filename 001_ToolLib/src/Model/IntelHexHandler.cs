/*
 * Converts between Intel HEX text and RomImageSection. Read parses records one at a time into one
 * buffer indexed by absolute address, checks each checksum and tracks the lowest and highest byte
 * written, then returns a section when it reaches the end record. Write hands each section to
 * WritePartial, which splits it into data records and calls CheckNextSegment to emit a segment
 * record whenever the data enters another 64 KB window. The current segment is shared through a
 * ref value, and one end record closes the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ToolLib.Model
{
    public static class IntelHexHandler
    {
        /// <summary>
        /// Values match the type byte of a record, which Read casts straight to this enum.
        /// </summary>
        enum RecordType
        {
            DataRecord = 0,
            EndRecord = 1,
            ExtendedSegmentAddressRecord = 2,
            StartSegmentAddressRecord = 3,
            ExtendedLinearAddressRecord = 4,
            StartLinearAddressRecord = 5,
        };

        /// <summary>
        /// Accepts upper- or lower-case hex digits; any other value, including -1 at end of stream,
        /// throws.
        /// </summary>
        static int CharToHex(int c)
        {
            if (c >= '0' && c <= '9')
                return c - '0';
            if (c >= 'A' && c <= 'F')
                return c - 'A' + 10;
            if (c >= 'a' && c <= 'f')
                return c - 'a' + 10;
            throw new InvalidDataException("Invalid character detected.");
        }

        /// <summary>
        /// Initial buffer size and growth step for Read, 65536 bytes.
        /// </summary>
        static int MemorySizeUnit = 64 * 1024;
        /// <summary>
        /// Byte value for addresses that no data record writes, in the initial buffer and in every
        /// growth.
        /// </summary>
        static byte filledValue = 0;

        /// <summary>
        /// The reader is disposed whether Read returns or throws.
        /// </summary>
        public static RomImageSection Load(string filename)
        {
            using (var sr = new StreamReader(filename))
                return Read(sr);
        }

        public static void Save(string filename, IEnumerable<RomImageSection> sections)
        {
            using (var sw = new StreamWriter(filename))
                Write(sw, sections);
        }

        /// <summary>
        /// Two characters, high nibble first: "3F" gives 3 &lt;&lt; 4 + 15 = 63.
        /// </summary>
        static byte ReadByte(TextReader reader)
        {
            var value = CharToHex(reader.Read()) << 4;
            value += CharToHex(reader.Read());
            return ((byte)value);
        }

        public static RomImageSection Read(TextReader reader)
        {
            byte[] buffer = new byte[MemorySizeUnit];
            for (var i = 0; i < buffer.Length; i++) buffer[i] = filledValue;


            int maxAddress = int.MinValue;
            int minAddress = int.MaxValue;

            // Holds one record as count, two address bytes, type, then data; 4 + 255 bytes fit in
            // 512.
            var temp = new byte[512];
            int segmentBaseAddress = 0;
            int linearBaseAddress = 0;

            for (; ; )
            {
                var c = reader.Read();
                if (c == ':')
                {
                    // read data
                    var dataSize =  ReadByte(reader);
                    temp[0] = dataSize;

                    temp[1] = ReadByte(reader);
                    temp[2] = ReadByte(reader);
                    // The address field is big-endian: bytes 0x12, 0x34 give 0x1234.
                    var offset = (temp[1] << 8) + temp[2];

                    var type = ReadByte(reader);
                    temp[3] = type;
                    for (var i = 0; i < dataSize; i++)
                    {
                        temp[4 + i] = ReadByte(reader);
                    }
                    var checksum = ReadByte(reader);
                    // The checksum covers count, address, type and data, which are exactly the
                    // first 4 + dataSize bytes of temp.
                    if (checksum != Checksum(temp, 4 + dataSize))
                    {
                        throw new InvalidDataException("Checksum failed.");
                    }

                    switch ((RecordType)type)
                    {
                        case RecordType.DataRecord:
                            // write data
                            var writingLinearAddress = linearBaseAddress << 16;
                            var writingAddress = writingLinearAddress + (segmentBaseAddress << 4) + offset;
                            if (writingAddress < minAddress)
                                minAddress = writingAddress;
                            // A record with no data can lower the minimum but never raises the
                            // maximum.
                            if (dataSize != 0 && writingAddress + dataSize - 1 > maxAddress)
                                maxAddress = writingAddress + dataSize - 1;

                            // The buffer grows to the next 64 KB multiple above the highest
                            // address: 0x10010 gives (1 + 1) * 0x10000 = 0x20000, and new bytes
                            // take the fill value.
                            if (buffer.Length <= maxAddress)
                            {
                                var newsize = (maxAddress / MemorySizeUnit + 1) * MemorySizeUnit;
                                var oldsize = buffer.Length;
                                Array.Resize(ref buffer, newsize);
                                for (var i = oldsize; i < newsize; i++) buffer[i] = filledValue;
                            }
                            // Data lands at its absolute address, so bytes below minAddress stay
                            // in the buffer.
                            Array.Copy(temp, 4, buffer, writingAddress, dataSize);
                            break;

                        case RecordType.EndRecord:
                            // Size counts from the lowest to the highest address written: 0x100
                            // through 0x1FF gives 0x100.
                            return new RomImageSection((uint)minAddress, (uint)(maxAddress - minAddress + 1), buffer, minAddress);

                        case RecordType.ExtendedSegmentAddressRecord:
                            // The segment comes from the first two data bytes, big-endian, and
                            // applies to every following data record.
                            segmentBaseAddress = ((temp[4] << 8) + temp[5]);
                            break;

                        case RecordType.StartSegmentAddressRecord:
                            throw new NotImplementedException();

                        case RecordType.ExtendedLinearAddressRecord:
                            linearBaseAddress = ((temp[4] << 8) + temp[5]);
                            break;

                        case RecordType.StartLinearAddressRecord:
                            throw new NotImplementedException();

                        default:
                            throw new ArgumentException("Illegal data type detected.");
                    }
                }
                else if (c == '\n')
                {
                    // Line breaks between records are skipped; any character other than ':' or a
                    // line break throws.
                    continue;
                }
                else if (c == '\r')
                {
                    continue;
                }
                else if (c == -1)
                {
                    // The input must end with an end record; reaching the end of the stream first
                    // is an error.
                    throw new ApplicationException("EOF was not detected.");
                }
                else
                {
                    throw new ApplicationException("Invalid character was detected.");
                }
            }
        }

        /// <summary>
        /// Example: a section at 0xFFF0 of 0x40 bytes gives a 16-byte record at FFF0, then a
        /// segment record for 0x1000, then 32- and 16-byte records at 0000 and 0020.
        /// </summary>
        public static void WritePartial(TextWriter writer, RomImageSection section, ref int extendedSegmentAddress)
        {
            // Data records carry at most 32 bytes each and end at a 64 KB boundary.
            int length = 32;
            int segmentUnit = 64 * 1024; // 64KB
            int size;
            for (long offset = 0; offset < section.Size; offset += size)
            {
                size = (int)Math.Min(Math.Min(length, section.Size - offset), segmentUnit - (offset + section.Address) % segmentUnit);


                // data
                var line = ":";
                // The text and the temp bytes are built side by side; the checksum uses only the
                // bytes.
                var temp = new byte[512];
                line += size.ToString("X2");
                temp[0] = (byte)size;
                // The address text and the checksum both take the address modulo 64 KB, the
                // offset within the segment written for this record.
                line += ((offset + section.Address) % 0x10000).ToString("X4");
                // A segment record has to be written before a data record in another 64 KB window.
                CheckNextSegment(writer, offset + section.Address, ref extendedSegmentAddress, segmentUnit);
                // The address bytes go into temp big-endian, matching the four hex digits written
                // into the text.
                temp[1] = (byte)(((offset + section.Address) % 0x10000) / 256);
                temp[2] = (byte)(((offset + section.Address) % 0x10000) % 256);
                // Type 00 marks a data record.
                line += "00";
                temp[3] = 0x00;
                // The record's bytes are taken by absolute address from the section and placed
                // after the 4 header bytes.
                Array.Copy(section.Subsection((uint)(offset + section.Address), (uint)size).Array.ToArray(), 0, temp, 4, size);
                for (var i = 0; i < size; i++)
                {
                    line += temp[4 + i].ToString("X2");
                }
                line += Checksum(temp, 4 + size).ToString("X2");
                writer.WriteLine(line);
            }
        }

        /// <summary>
        /// Writes a record only when the window differs from the shared value, and updates that
        /// value first. Address 0x25000 gives 2 * 0x1000 = 0x2000, which is written as
        /// ":020000022000DC".
        /// </summary>
        private static void CheckNextSegment(TextWriter writer, long currentAddress,
            ref int extendedSegmentAddress, int segmentUnit)
        {
            // Extended Segment Address Record
            // Segment values count in 16-byte paragraphs, so each 64 KB window is 0x1000 apart.
            var segment = (int)(currentAddress / segmentUnit) * (segmentUnit >> 4);
            if (segment != extendedSegmentAddress)
            {
                extendedSegmentAddress = segment;
                // Segment 0x10000 is reached at address 0x100000, the sixteenth 64 KB window.
                if (extendedSegmentAddress >= 0x10000)
                {
                    throw new NotImplementedException("This program does not support over 1MB size.");
                }
                var line = ":";
                var temp = new byte[6];
                line += "02";
                temp[0] = 0x02;
                line += "0000";
                temp[1] = 0x00;
                temp[2] = 0x00;
                line += "02";
                temp[3] = 0x02;
                line += extendedSegmentAddress.ToString("X4");
                temp[4] = (byte)(extendedSegmentAddress / 256);
                temp[5] = (byte)(extendedSegmentAddress % 256);
                // For segment 0x2000 the bytes 02 00 00 02 20 00 sum to 0x24, and the checksum is
                // 0xDC.
                line += Checksum(temp, temp.Length).ToString("X2");
                writer.WriteLine(line);
            }
        }

        public static void Write(TextWriter writer, IEnumerable<RomImageSection> sections)
        {
            // The segment last written carries over from one section to the next; a reader starts
            // at segment 0.
            int extendedSegmentAddress = 0x0000;
            foreach (var section in sections)
            {
                WritePartial(writer, section, ref extendedSegmentAddress);
            }
            // The end record is written once, after all sections.
            WriteEof(writer);
        }

        public static void WriteEof(TextWriter writer)
        {
            // Count 00, address 0000, type 01, and checksum FF, which is -1 as a byte.
            writer.WriteLine(":00000001FF");
        }

        /// <summary>
        /// Negating the byte sum means that a record's bytes plus its checksum add up to 0 modulo
        /// 256; a sum of 0x01 gives 0xFF.
        /// </summary>
        static byte Checksum(byte[] line, int size)
        {
            var sum = 0;
            for (var i = 0; i < size; i++)
            {
                sum += line[i];
            }
            return ((byte)(-sum));
        }
    }
}
