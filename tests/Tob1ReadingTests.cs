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
            Tob1.Write(file, new[] { "SECONDS", "NANOSECONDS", "label", "Ux" }, new[] { "ULONG", "ULONG", "ASCII(8)", "IEEE4" },
                new List<byte[]> { Bytes(1000u, 0u, "abc\0\0\0\0\0", 2.5f) });
            TOB1File tobFile = new TOB1File();
            Assert.Equal(TOB1File.tob_open_file_results.dft_open_success, tobFile.OpenFile(file));
            Assert.Equal(20, tobFile.record_len);
            tobFile.seekToData();
            Record rec;
            Assert.Equal(TOB1File.tob_read_record_results.dft_read_success, tobFile.ReadNextRecord(out rec));
            Assert.Equal("abc", rec.Values[2]);
            Assert.Equal(2.5f, rec.Values[3]);
            tobFile.CloseFile();
        }
    }
}
