/*
 * Parses a text file of S-record lines into records with 32 data bytes each and exposes them for
 * enumeration. Open reads the whole file, splits it on '\n' and turns each non-empty line into a
 * Record. It swaps the new list in only when every line parsed. ModuleName builds a display name
 * from the first record, so it needs a prior successful Open. SRecordsEnum walks the same list by
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Master9_updater
{
    public class SRecordInterpreter : IEnumerable<SRecordInterpreter.Record>, IDisposable
    {
        public class Record
        {
            public string OriginalForm;// 78Bytes
            public byte Checksum; //1byte 
            public byte[] Address = new byte[4];//4bytes 
            public byte[] Data = new byte[32];   //32bytes 

            public Record(string originalForm, byte checksum, byte[] address, byte[] data)
            {
                OriginalForm = originalForm;
                Checksum = checksum;
                Address = address;
                Data = data;
            }

            /// <summary>
            /// Parsing uses fixed offsets: characters 4 to 11 are an 8-digit hex address stored low
            /// byte first, and data starts at character 12. A 79-character line, such as a
            /// 78-character record still ending in '\r' from the split, gives (79-12)/2-1 = 32 data
            /// bytes. Shorter lines fill the rest of Data with 0xFF. A bad hex digit or a longer
            /// line throws.
            /// </summary>
            public Record(string originalForm)
            {
                OriginalForm = originalForm;
                for (int i = 0; i <= 3; i++)
                    Address[i] = (byte)((Int32.Parse(OriginalForm.Substring(4, 8), NumberStyles.HexNumber) >> (i * 8)) & (0xFF));
                for (int i = 0; i < (OriginalForm.Length - 12) / 2 - 1; i++)
                    Data[i] = byte.Parse(OriginalForm.Substring((i * 2) + 12, 2), NumberStyles.HexNumber);
                if (OriginalForm.Length != 79)
                    for (int i = (OriginalForm.Length - 12) / 2 - 1; i < 32; i++)
                        Data[i] = 0xFF;

                // Checksum here is the count of 1 bits across the data bytes, not the checksum
                // field from the line; one 0x03 byte with the rest 0x00 gives 2.
                Checksum = 0;
                var arr = new BitArray(Data);

                for (int i = 0; i < arr.Length; i++)
                    if (arr[i])
                        Checksum++;
            }
        }

        public int NumOfRecords { get { return _records.Count; } }
        public string ModuleName
        {
            // The first two characters come from the first record's two low address bytes, higher
            // byte first. The record's data follows as ASCII, with NULs turned to spaces and
            // trailing blanks trimmed, and every '?' is then removed.
            get
            {
                string moduleName = System.Text.Encoding.ASCII.GetString(new[] { _records[0].Address[1], _records[0].Address[0] }) +
                                    System.Text.Encoding.ASCII.GetString(_records[0].Data).Replace('\0', ' ').TrimEnd();
                moduleName = moduleName.Replace("?", ""); //Deleting the instance counter
                return moduleName;
            }
        }


        private List<Record> _records;

        /// <summary>
        /// Returns the number of records, or 0 if the file cannot be read or any line fails to
        /// parse; the previous records then stay.
        /// </summary>
        public int Open(string fileName)
        {
            var records = new List<Record>();
            int count = 0;
            string[] data;
            try
            {
                data = File.ReadAllText(fileName).Split('\n');
            }
            catch
            {
                return 0;
            }
            foreach (string s in data)
            {
                // Empty pieces, such as the one after a final newline, are skipped instead of
                // being parsed.
                if (s.Length <= 0)
                    continue;
                try
                {
                    records.Add(new Record(s));
                    count++;
                }
                catch
                {
                    // One bad line aborts the whole load and leaves _records untouched.
                    return 0;
                }
            }
            // A file with no non-empty lines also returns 0 without replacing the previous
            // records.
            if (count > 0)
                _records = records;
            return count;
        }

        public IEnumerator<Record> GetEnumerator()
        {
            return new SRecordsEnum(_records);

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new SRecordsEnum(_records);
        }

        public void Dispose()
        {
            _records = null;
        }
    }

    /// <summary>
    /// Holds a reference to the list it was created with, so a later Open that replaces the
    /// interpreter's list does not change an enumerator already handed out.
    /// </summary>
    public class SRecordsEnum : IEnumerator<SRecordInterpreter.Record>
    {
        public SRecordsEnum(List<SRecordInterpreter.Record> recordsArray)
        {
            _records = recordsArray;
        }
        private List<SRecordInterpreter.Record> _records;
        private int _position;

        public void Dispose()
        {
            _records = null;
        }

        public bool MoveNext()
        {
            _position++;
            return (_position < _records.Count);
        }

        public void Reset()
        {
            // Setting the position to -1 makes the next MoveNext land on index 0.
            _position = -1;
        }

        public SRecordInterpreter.Record Current
        {
            get
            {
                    return _records[_position];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
}
