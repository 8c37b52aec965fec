using System;
using System.IO.Ports;

namespace Master9_updater
{
    /// <summary>
    /// The first byte of an update; it tells the device what the records that follow are for.
    /// </summary>
    public enum update_type
    {
        HardwareUpdate
    }

    /// <summary>
    /// How an update ended. FormMain prints the name in its log.
    /// </summary>
    public enum UpdateFailureCodes
    {
        Success,
        PortError,
        NoResponse,
        ChecksumError,
        Aborted
    }

    /// <summary>
    /// Sends loaded records to the device over its serial port, one record at a time, each one
    /// answered by the device before the next is sent.
    /// </summary>
    public static class Updater
    {
        private const byte Ack = 0x06;
        private const byte Nak = 0x15;

        /// <summary>
        /// Sends the update type, then each record as its 4 address bytes, 32 data bytes and
        /// checksum. The enumerator of records leaves out the header record, which is not sent.
        /// The worker reads stop before each record; progress gets the number of records to send
        /// and the number sent so far.
        /// </summary>
        public static UpdateFailureCodes SendUpdate(string portName, SRecordInterpreter records, update_type updateType,
                                                    ref bool stop, Action<int, int> progress)
        {
            using (var port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One))
            {
                port.ReadTimeout = 3000;
                try
                {
                    port.Open();
                }
                catch (Exception)
                {
                    return UpdateFailureCodes.PortError;
                }
                try
                {
                    port.Write(new[] { (byte) updateType }, 0, 1);
                    if (port.ReadByte() != Ack)
                        return UpdateFailureCodes.NoResponse;
                    int sent = 0;
                    foreach (SRecordInterpreter.Record record in records)
                    {
                        if (stop)
                            return UpdateFailureCodes.Aborted;
                        port.Write(record.Address, 0, 4);
                        port.Write(record.Data, 0, 32);
                        port.Write(new[] { record.Checksum }, 0, 1);
                        int answer = port.ReadByte();
                        if (answer == Nak)
                            return UpdateFailureCodes.ChecksumError;
                        if (answer != Ack)
                            return UpdateFailureCodes.NoResponse;
                        progress(records.NumOfRecords - 1, ++sent);
                    }
                }
                catch (TimeoutException)
                {
                    return UpdateFailureCodes.NoResponse;
                }
            }
            return UpdateFailureCodes.Success;
        }
    }
}
