/*
 * Builds and runs WQL queries of the form "select * from <class> [Where <clause>]" against a WMI
 * namespace. Every overload ends in the four-argument one. When no clause is passed, an empty one
 * is used and no WHERE part is added; when no scope is passed, root\cimv2 is used. The enum lists
 * the WMI classes that can be queried.
 */
using System.Management;

#pragma warning disable 1591

namespace Master9_updater
{
    // ReSharper disable InconsistentNaming

    public enum Wmi_Tables
    {
        /// <summary>
        /// Each member's name is concatenated into the query as the WMI class name, so it must
        /// match the class exactly; MSSerial_PortName is queried in root\WMI by passing that scope
        /// explicitly.
        /// </summary>
        CIM_DataFile,
        MSSerial_PortName,
        Win32_CacheMemory,
        Win32_COMPort,
        Win32_DiskDrive,
        Win32_LogicalDisk,
        Win32_NetworkAdapterConfiguration,
        Win32_NTLogEvent,
        Win32_OperatingSystem,
        Win32_PerfFormattedData_PerfDisk_LogicalDisk,
        Win32_PerfRawData_FileSystemDiskActivity_FileSystemDiskActivity,
        Win32_PerfRawData_PerfDisk_LogicalDisk,
        Win32_PerfRawData_PerfOS_Cache,
        Win32_PerfRawData_PerfOS_Memory,
        Win32_PerfRawData_PerfOS_PagingFile,
        Win32_PerfRawData_PerfOS_Processor,
        Win32_PerfRawData_PerfOS_System,
        Win32_PhysicalMemory,
        Win32_PhysicalMemoryArray,
        Win32_PointingDevice,
        Win32_Printer,
        Win32_Process,
        Win32_ProcessStartup,
        Win32_Processor,
        Win32_Product,
        Win32_SystemAccount,
        Win32_SystemEnclosure,
        Win32_VideoController,
        Win32_VoltageProbe,
        Win32_VolumeQuota,
        Win32_PnPEntity
    }
    // ReSharper restore InconsistentNaming

    internal static class Wmi_Wrap
    {
        public static ManagementObjectCollection GetObjects(Wmi_Tables TableName)
        {
            return GetObjects(TableName,"");
        }

        public static ManagementObjectCollection GetObjects(Wmi_Tables TableName, ManagementScope MgmtScope)
        {
            return GetObjects(TableName, "", MgmtScope);
        }

        public static ManagementObjectCollection GetObjects(Wmi_Tables TableName, string WhereClause)
        {
            return GetObjects(TableName, WhereClause, new ManagementScope("root\\cimv2", new ConnectionOptions()));
        }

        public static ManagementObjectCollection GetObjects(Wmi_Tables TableName, string WhereClause, ManagementScope MgmtScope)
        {
            // For example, Win32_PnPEntity with "Manufacturer='FTDI'" gives "select * from
            // Win32_PnPEntity Where Manufacturer='FTDI'"; the clause is inserted verbatim.
            string WmiQuery = "select * from " + TableName +(WhereClause != ""? " Where " + WhereClause : "");
            var searcher = new ManagementObjectSearcher(MgmtScope,
                                                        new ObjectQuery(WmiQuery));
            // The query runs here, and the caller enumerates the returned collection.
            return searcher.Get();

        }
    }
}
#pragma warning restore 1591
