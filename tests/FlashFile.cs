using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Master9_updater.Tests
{
    /// <summary>
    /// Writes small firmware files of S-records for the tests.
    /// </summary>
    internal static class FlashFile
    {
        /// <summary>
        /// An S0 header that holds the module name, then an S3 record of 32 data bytes at each
        /// address; returns the file's path.
        /// </summary>
        public static string Write(string folder, string moduleName, params uint[] addresses)
        {
            var text = new StringBuilder(Line("S0", new byte[] { 0, 0 }, Encoding.ASCII.GetBytes(moduleName)));
            foreach (uint address in addresses)
                text.Append(Line("S3", new[] { (byte) (address >> 24), (byte) (address >> 16), (byte) (address >> 8), (byte) address },
                                 DataAt(address)));
            string path = Path.Combine(folder, moduleName + ".flash");
            File.WriteAllText(path, text.ToString());
            return path;
        }

        /// <summary>
        /// The data of the record at an address: every byte value turns up across a few records.
        /// </summary>
        public static byte[] DataAt(uint address)
        {
            var data = new byte[32];
            for (int i = 0; i < 32; i++)
                data[i] = (byte) (address / 32 * 11 + i * 37);
            return data;
        }

        private static string Line(string type, byte[] address, byte[] data)
        {
            var bytes = new List<byte> { (byte) (address.Length + data.Length + 1) };
            bytes.AddRange(address);
            bytes.AddRange(data);
            var line = new StringBuilder(type);
            int sum = 0;
            foreach (byte b in bytes)
            {
                line.Append(b.ToString("X2"));
                sum += b;
            }
            return line.Append((~sum & 0xFF).ToString("X2")).Append('\n').ToString();
        }
    }
}
