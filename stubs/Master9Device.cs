// Stand-in for the MASTER-9 device, which is not rebuilt here: a plain console program that
// answers the update protocol of Updater.SendUpdate on its standard input and output, so that
// socat can put it behind a pseudo-terminal. Build: mcs -out:Master9Device.exe Master9Device.cs
using System;
using System.IO;

namespace Master9_updater
{
    /// <summary>
    /// Answers the update-type byte with ACK, then checks each 37-byte record (address, 32 data
    /// bytes, count of set data bits) and writes its data into the image file at its address.
    /// </summary>
    internal static class Master9Device
    {
        private const byte Ack = 0x06;
        private const byte Nak = 0x15;

        public static int Main(string[] args)
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var record = new byte[37];
            if (!ReadFully(input, record, 1))
                return 0;
            output.WriteByte(Ack);
            output.Flush();
            // Flash keeps what it held, so the image is not truncated.
            using (var image = new FileStream(args[0], FileMode.OpenOrCreate, FileAccess.Write))
            {
                while (ReadFully(input, record, 37))
                {
                    byte checksum = 0;
                    for (int i = 4; i < 36; i++)
                        for (int bit = 0; bit < 8; bit++)
                            if ((record[i] & (1 << bit)) != 0)
                                checksum++;
                    if (checksum == record[36])
                    {
                        image.Seek(BitConverter.ToUInt32(record, 0), SeekOrigin.Begin);
                        image.Write(record, 4, 32);
                        image.Flush();
                        output.WriteByte(Ack);
                    }
                    else
                        output.WriteByte(Nak);
                    output.Flush();
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads count bytes; false at the end of the input.
        /// </summary>
        private static bool ReadFully(Stream input, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = input.Read(buffer, read, count - read)) <= 0)
                    return false;
            return true;
        }
    }
}
