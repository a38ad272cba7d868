// Stand-in code, not the vendor's: the wire protocol this project's device stand-in and its
// downloader and search control stand-ins share (see the README). Linked into both projects.
using System;
using System.IO;
using System.Text;

namespace StandIn
{
    static class Wire
    {
        /// <summary>The UDP port device searches are sent to and answered from.</summary>
        public const int SearchPort = 30718;

        public static string ReadLine(Stream AStream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = AStream.ReadByte()) != '\n')
            {
                if (b < 0)
                    throw new EndOfStreamException();
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        public static void WriteLine(Stream AStream, string ALine)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(ALine + "\r\n");
            AStream.Write(bytes, 0, bytes.Length);
        }

        public static byte[] ReadExactly(Stream AStream, int ACount)
        {
            byte[] buf = new byte[ACount];
            for (int got = 0, n; got < ACount; got += n)
                if ((n = AStream.Read(buf, got, ACount - got)) == 0)
                    throw new EndOfStreamException();
            return buf;
        }

        /// <summary>
        /// TEA, 32 rounds, on one 8-byte block of two big-endian words, under the key written as
        /// four hex words separated by colons ("01020304:05060708:090A0B0C:0D0E0F10").
        /// </summary>
        public static byte[] TeaEncrypt(byte[] ABlock, string AKeys)
        {
            string[] words = AKeys.Split(':');
            if (words.Length != 4)
                throw new FormatException("TEA keys must be four hex words");
            uint[] k = Array.ConvertAll(words, w => Convert.ToUInt32(w, 16));
            uint v0 = Word(ABlock, 0), v1 = Word(ABlock, 4), sum = 0;
            for (int i = 0; i < 32; i++)
            {
                sum += 0x9E3779B9;
                v0 += ((v1 << 4) + k[0]) ^ (v1 + sum) ^ ((v1 >> 5) + k[1]);
                v1 += ((v0 << 4) + k[2]) ^ (v0 + sum) ^ ((v0 >> 5) + k[3]);
            }
            return new byte[] { (byte)(v0 >> 24), (byte)(v0 >> 16), (byte)(v0 >> 8), (byte)v0, (byte)(v1 >> 24), (byte)(v1 >> 16), (byte)(v1 >> 8), (byte)v1 };
        }

        static uint Word(byte[] b, int i)
        {
            return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]);
        }
    }
}
