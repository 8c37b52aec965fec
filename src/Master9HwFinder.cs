/*
 * Finds the serial ports of FTDI USB-to-serial devices by joining two WMI queries. The first reads
 * serial port names keyed by instance name from root\WMI. The second reads Plug and Play entities
 * whose manufacturer is FTDI from the default namespace. A port is returned when its trimmed
 * instance name equals an entity's DeviceID, ignoring case. GetAvailableComPorts is the unfiltered
 * list the form falls back to.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;

namespace Master9_updater
{
    public static class Master9HwFinder 
    {
        public const string Usb2ComManufacturer = "FTDI";
       
        public static string[] GetMaster9_SerialPorts()
        {
            string sCurrDeviceId = "";
            Dictionary<string, string> deviceID_portName = new Dictionary<string, string>();

            List<string> resList = new List<string>();
            // Any failure here, including a duplicate trimmed instance name rejected by
            // Dictionary.Add, yields an empty array, which the form treats as no device found.
            try
            {
                foreach (ManagementObject mo in Wmi_Wrap.GetObjects(Wmi_Tables.MSSerial_PortName,
                                                                    new ManagementScope("root\\WMI", new ConnectionOptions())))
                {
                    sCurrDeviceId = mo["InstanceName"].ToString();
                    // Drops the last two characters of the instance name so it can be compared
                    // with a PnP DeviceID.
                    sCurrDeviceId = sCurrDeviceId.Remove(sCurrDeviceId.Length - 2);
                    deviceID_portName.Add(sCurrDeviceId, mo["PortName"].ToString());
                }
            }
            catch (Exception) { return new string[0]; }
            ManagementObjectCollection collection = Wmi_Wrap.GetObjects(Wmi_Tables.Win32_PnPEntity,
                                                                         String.Format("Manufacturer='{0}'",
                                                                                       Usb2ComManufacturer));
            foreach (ManagementObject m in collection)
            {
                foreach (var kvp in deviceID_portName)
                {
                    if (kvp.Key.ToUpper() == m["DeviceID"].ToString().ToUpper())
                        resList.Add(kvp.Value);
                }
            }
            return resList.ToArray();
        }
     
        public static string[] GetAvailableComPorts()
        {
            return SerialPort.GetPortNames();
        }
    }

}
