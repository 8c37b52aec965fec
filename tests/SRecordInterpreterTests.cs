/*
 * Builds S-record files with FlashFile and checks what SRecordInterpreter keeps: the count Open
 * returns, the module name from the S0 header, and the records it enumerates. xUnit makes a new
 * instance for each test, so each test gets its own random temporary folder, which Dispose deletes
 * with its contents.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Master9_updater.Tests
{
    public class SRecordInterpreterTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void Open_LoadsTheHeaderAndTheRecordsToSend()
        {
            var records = new SRecordInterpreter();

            // Open counts the header too, so two S3 records give 3, and the records come back in
            // file order, 0x1000 then 0x20, not sorted.
            Assert.Equal(3, records.Open(FlashFile.Write(_folder, "M9-HW", 0x1000, 0x20)));
            Assert.Equal("M9-HW", records.ModuleName);
            // The header is not among the records that are sent.
            Assert.Equal(new uint[] { 0x1000, 0x20 }, records.Select(r => BitConverter.ToUInt32(r.Address, 0)));
            Assert.Equal(FlashFile.DataAt(0x20), records.Last().Data);
        }

        [Fact]
        public void Open_GivesZeroForALineThatDoesNotParse_AndKeepsTheRecordsLoadedBefore()
        {
            var records = new SRecordInterpreter();
            records.Open(FlashFile.Write(_folder, "M9-A", 0x20));
            string path = FlashFile.Write(_folder, "M9-HW", 0x1000);
            // The line has non-hex digits and follows a valid 0x1000 record, so the failure comes
            // partway through the file.
            File.AppendAllText(path, "S3250000ZZZZ\n");

            Assert.Equal(0, records.Open(path));
            // The 0x1000 record read before the bad line is not kept; the records are still those
            // of the earlier M9-A file.
            Assert.Equal(new uint[] { 0x20 }, records.Select(r => BitConverter.ToUInt32(r.Address, 0)));
        }
    }
}
