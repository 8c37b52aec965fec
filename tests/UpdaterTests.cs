/*
 * Runs Updater.SendUpdate against the device program in stubs/bin, which socat starts behind a
 * pseudo-terminal linked inside a per-test temporary folder. Dispose kills every socat still
 * running, then deletes the folder together with the image file the device wrote.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Master9_updater.Tests
{
    /// <summary>
    /// Runs updates against the device stand-in (stubs/Master9Device.cs) behind socat on a
    /// pseudo-terminal; the run preloads stubs/serial-lines.c so that the port opens.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// Four levels up from the test assembly's folder; Device looks for
        /// stubs/bin/Master9Device.exe under it.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly List<Process> _socats = new List<Process>();

        public void Dispose()
        {
            foreach (Process socat in _socats)
                if (!socat.HasExited)
                    socat.Kill();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A pseudo-terminal whose other end runs the command; returns the port's name.
        /// </summary>
        private string PortTo(string command)
        {
            // Naming the link by the count of socats started keeps several ports in one test
            // apart.
            string port = Path.Combine(_folder, "port" + _socats.Count);
            // wait-slave holds off the command until the port is opened, and raw with echo=0
            // passes the bytes through unchanged.
            _socats.Add(Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + ",wait-slave EXEC:\"" + command + "\"")
                                      {
                                          UseShellExecute = false
                                      }));
            // Waits at most 100 × 50 ms = 5 s for socat to make the link; if it never appears, the
            // name is still returned and opening the port fails later.
            for (int i = 0; i < 100 && !File.Exists(port); i++)
                Thread.Sleep(50);
            return port;
        }

        private string Device(string image)
        {
            return PortTo("mono " + Path.Combine(Root, "stubs", "bin", "Master9Device.exe") + " " + image);
        }

        private SRecordInterpreter Load(params uint[] addresses)
        {
            var records = new SRecordInterpreter();
            records.Open(FlashFile.Write(_folder, "M9-HW", addresses));
            return records;
        }

        [Fact]
        public void SendUpdate_WritesEachRecordAtItsAddress()
        {
            // The addresses are out of order and at least 32 apart, so records do not overlap and
            // the device must seek for each one rather than append.
            uint[] addresses = { 0x40, 0x0, 0x100, 0x20 };
            string image = Path.Combine(_folder, "image");
            bool stop = false;
            var progress = new List<string>();

            Assert.Equal(UpdateFailureCodes.Success,
                         Updater.SendUpdate(Device(image), Load(addresses), update_type.HardwareUpdate, ref stop,
                                            (max, value) => progress.Add(max + "/" + value)));
            byte[] flash = File.ReadAllBytes(image);
            foreach (uint address in addresses)
                Assert.Equal(FlashFile.DataAt(address), flash.Skip((int) address).Take(32));
            // The maximum is NumOfRecords − 1 = 5 − 1 = 4, with the header left out, and the last
            // call comes after all 4 records are sent.
            Assert.Equal("4/4", progress.Last());
        }

        [Fact]
        public void SendUpdate_ReportsEachFailure()
        {
            // With stop already true, the device acknowledges the type byte and SendUpdate returns
            // Aborted before sending the first record.
            bool stop = true;
            Assert.Equal(UpdateFailureCodes.Aborted,
                         Updater.SendUpdate(Device(Path.Combine(_folder, "image")), Load(0x0), update_type.HardwareUpdate, ref stop, (max, value) => { }));

            stop = false;
            SRecordInterpreter records = Load(0x0, 0x20);
            // Raising the second record's checksum makes it differ from the device's bit count, so
            // the device answers NAK, after the first record is already written.
            records.Last().Checksum++;
            Assert.Equal(UpdateFailureCodes.ChecksumError,
                         Updater.SendUpdate(Device(Path.Combine(_folder, "image")), records, update_type.HardwareUpdate, ref stop, (max, value) => { }));

            // No file exists at that path, so Open throws and the result is PortError.
            Assert.Equal(UpdateFailureCodes.PortError,
                         Updater.SendUpdate(Path.Combine(_folder, "no-such-port"), Load(0x0), update_type.HardwareUpdate, ref stop, (max, value) => { }));

            // sleep never answers the type byte, so ReadByte times out after 3000 ms and the
            // result is NoResponse.
            Assert.Equal(UpdateFailureCodes.NoResponse,
                         Updater.SendUpdate(PortTo("sleep 30"), Load(0x0), update_type.HardwareUpdate, ref stop, (max, value) => { }));
        }
    }
}
