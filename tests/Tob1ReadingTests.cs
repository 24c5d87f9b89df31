/*
 * Checks that TOB1File opens hand-built TOB1 files, reports their record length and frame count,
 * and decodes each column type into Record values and time stamps. Each test writes a file with
 * Tob1.Write. It then calls OpenFile, seekToData before the first ReadNextRecord, and CloseFile at
 * the end. Bytes packs the record fields little-endian with BinaryWriter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace EasyFlux.Tests
{
    public class Tob1ReadingTests
    {
        static byte[] Bytes(params object[] values)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                // The boxed type must match exactly, so 1000u goes out as a uint and -7 as an int.
                // Any value not listed is cast to string, and a value of another type fails that
                // cast.
                if (value is uint) writer.Write((uint)value);
                else if (value is int) writer.Write((int)value);
                else if (value is float) writer.Write((float)value);
                else if (value is double) writer.Write((double)value);
                else if (value is ushort) writer.Write((ushort)value);
                else if (value is byte) writer.Write((byte)value);
                else if (value is byte[]) writer.Write((byte[])value);
                else writer.Write(Encoding.ASCII.GetBytes((string)value));
            }
            return stream.ToArray();
        }

        [Fact]
        public void AStringColumnOpensAndReadsItsText()
        {
            string file = Path.Combine(Tob1.NewFolder(), "ascii.dat");
            // The ASCII(8) field is padded with NULs to its full eight bytes.
            Tob1.Write(file, new[] { "SECONDS", "NANOSECONDS", "label", "Ux" }, new[] { "ULONG", "ULONG", "ASCII(8)", "IEEE4" },
                new List<byte[]> { Bytes(1000u, 0u, "abc\0\0\0\0\0", 2.5f) });
            TOB1File tobFile = new TOB1File();
            Assert.Equal(TOB1File.tob_open_file_results.dft_open_success, tobFile.OpenFile(file));
            // The record length is 4 + 4 + 8 + 4 = 20 bytes.
            Assert.Equal(20, tobFile.record_len);
            tobFile.seekToData();
            Record rec;
            Assert.Equal(TOB1File.tob_read_record_results.dft_read_success, tobFile.ReadNextRecord(out rec));
            // The trailing NULs are expected to be stripped from the text.
            Assert.Equal("abc", rec.Values[2]);
            Assert.Equal(2.5f, rec.Values[3]);
            tobFile.CloseFile();
        }

        [Fact]
        public void EachDataTypeIsDecodedAndTheTimeStampTakesTheNanoseconds()
        {
            string file = Path.Combine(Tob1.NewFolder(), "types.dat");
            string[] names = { "SECONDS", "NANOSECONDS", "ieee4", "ieee8", "fp2", "long", "bool", "ushort" };
            string[] types = { "ULONG", "ULONG", "IEEE4", "IEEE8", "FP2", "LONG", "BOOL", "USHORT" };
            // FP2 is big-endian: 0x4BB8 is 30.00, 0x1FFF and 0x9FFF are +/- infinity, 0x9FFE is NaN.
            Tob1.Write(file, names, types, new List<byte[]> {
                Bytes(1000u, 500000000u, 1.5f, 2.25, new byte[] { 0x4B, 0xB8 }, -7, (byte)1, (ushort)65535),
                Bytes(1001u, 0u, 0f, 0.0, new byte[] { 0x1F, 0xFF }, 0, (byte)0, (ushort)0),
                Bytes(1002u, 0u, 0f, 0.0, new byte[] { 0x9F, 0xFF }, 0, (byte)0, (ushort)0),
                Bytes(1003u, 250000000u, 0f, 0.0, new byte[] { 0x9F, 0xFE }, 0, (byte)0, (ushort)0) });
            TOB1File tobFile = new TOB1File();
            tobFile.OpenFile(file);
            // One frame is counted per record, and four were written, each of 29 bytes
            // (4+4+4+8+2+4+1+2).
            Assert.Equal(4, tobFile.frameCount);
            tobFile.seekToData();
            Record rec;
            tobFile.ReadNextRecord(out rec);
            // 1000 s after 1990-01-01 is 00:16:40, and 500,000,000 ns adds 500 ms.
            Assert.Equal(new DateTime(1990, 1, 1, 0, 16, 40, 500), rec.TimeStamp);
            // SECONDS and NANOSECONDS stay uint in the values, FP2 becomes a float, and the BOOL
            // byte 1 becomes true.
            Assert.Equal(new object[] { 1000u, 500000000u, 1.5f, 2.25, 30f, -7, true, (ushort)65535 }, rec.Values);
            tobFile.ReadNextRecord(out rec);
            Assert.Equal(float.PositiveInfinity, rec.Values[4]);
            Assert.Equal(false, rec.Values[6]);
            tobFile.ReadNextRecord(out rec);
            Assert.Equal(float.NegativeInfinity, rec.Values[4]);

            // The last of the four records is expected, with NaN in its FP2 column.
            Record last = tobFile.GetLastRecord();
            Assert.True(float.IsNaN((float)last.Values[4]));
            // 1003 s is 00:16:43, and 250,000,000 ns adds 250 ms.
            Assert.Equal(new DateTime(1990, 1, 1, 0, 16, 43, 250), last.TimeStamp);
            // GetLastRecord puts the read position back.
            tobFile.ReadNextRecord(out rec);
            // Three records had been read, so the next read must still return the fourth one.
            Assert.Equal(1003u, rec.Values[0]);
            tobFile.CloseFile();
        }

        [Fact]
        public void ASecNanoTmStampGivesTheTimeStamp()
        {
            string file = Path.Combine(Tob1.NewFolder(), "secnano.dat");
            // The SecNano column takes eight bytes, seconds then nanoseconds. RECORD follows it.
            Tob1.Write(file, new[] { "TmStamp", "RECORD", "Ux" }, new[] { "SecNano", "ULONG", "IEEE4" },
                new List<byte[]> { Bytes(60u, 100000000u, 7u, 1f) });
            TOB1File tobFile = new TOB1File();
            tobFile.OpenFile(file);
            tobFile.seekToData();
            Record rec;
            tobFile.ReadNextRecord(out rec);
            // 60 s plus 100,000,000 ns gives 00:01:00.100 after 1990-01-01.
            DateTime expected = new DateTime(1990, 1, 1, 0, 1, 0, 100);
            Assert.Equal(expected, rec.TimeStamp);
            // The SecNano value is expected as the same DateTime, and RecNum is expected to come
            // from the RECORD column.
            Assert.Equal(expected, rec.Values[0]);
            Assert.Equal(7, rec.RecNum);
            tobFile.CloseFile();
        }
    }
}
