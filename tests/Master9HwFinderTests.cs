/*
 * Checks serial port detection against WMI instances written to a temporary file. The test points
 * WMI_INSTANCES at that file, calls GetMaster9_SerialPorts, and clears the variable and deletes
 * the file in finally.
 */
using System;
using System.IO;
using Xunit;

namespace Master9_updater.Tests
{
    /// <summary>
    /// Detection through the WMI stand-in (stubs/System.Management.cs), which reads its instances
    /// from the file that WMI_INSTANCES names.
    /// </summary>
    public class Master9HwFinderTests
    {
        [Fact]
        public void GetMaster9_SerialPorts_GivesTheFtdiDevicesPortOnly()
        {
            string instances = Path.GetTempFileName();
            // The FTDI port's InstanceName and its PnP DeviceID differ in letter case and by the
            // trailing _0, while the Prolific pair supplies a second port, COM3, that the result
            // must leave out.
            File.WriteAllLines(instances, new[]
                                          {
                                              "root\\WMI\tMSSerial_PortName\tInstanceName=FTDIBUS\\VID_0403+PID_6001+M9A1\\0000_0\tPortName=COM7",
                                              "root\\cimv2\tWin32_PnPEntity\tDeviceID=ftdibus\\vid_0403+pid_6001+m9a1\\0000\tManufacturer=FTDI",
                                              "root\\WMI\tMSSerial_PortName\tInstanceName=USB\\VID_067B&PID_2303\\5&1_0\tPortName=COM3",
                                              "root\\cimv2\tWin32_PnPEntity\tDeviceID=USB\\VID_067B&PID_2303\\5&1\tManufacturer=Prolific"
                                          });
            Environment.SetEnvironmentVariable("WMI_INSTANCES", instances);
            try
            {
                Assert.Equal(new[] { "COM7" }, Master9HwFinder.GetMaster9_SerialPorts());
            }
            finally
            {
                // Cleared so later tests in this process see no instance file; the searcher then
                // finds nothing, since File.Exists(null) is false.
                Environment.SetEnvironmentVariable("WMI_INSTANCES", null);
                File.Delete(instances);
            }
        }
    }
}
