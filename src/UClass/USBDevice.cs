/*
 * Queries WMI for Win32_USBHub instances and copies each one's DeviceID, PNPDeviceID and
 * Description into read-only USBDeviceInfo records, returned as a list. The searcher is disposed
 * once Get returns, and the collection is enumerated after that and disposed after the loop.
 */
using System.Collections.Generic;
using System.Management;

namespace Allegra.UClass
{
    public class USBDeviceInfo
    {
        public USBDeviceInfo(string deviceID, string pnpDeviceID, string description)
        {
            DeviceID = deviceID;
            PnpDeviceID = pnpDeviceID;
            Description = description;
        }
        public string DeviceID { get; private set; }
        public string PnpDeviceID { get; private set; }
        public string Description { get; private set; }
    }

	public class USBDevice
	{
        public static List<USBDeviceInfo> ScanUSBDevices()
        {
            var usbInfo = new List<USBDeviceInfo>();

            ManagementObjectCollection allUsbDevices;
            using (var s = new ManagementObjectSearcher("Select * From Win32_USBHub"))
            {
                allUsbDevices = s.Get();
            }

            foreach (var usb in allUsbDevices)
            {
                // Each property is cast straight to string, so a null property value stays null in
                // the record.
                usbInfo.Add(new USBDeviceInfo(
                (string)usb.GetPropertyValue("DeviceID"),
                (string)usb.GetPropertyValue("PNPDeviceID"),
                (string)usb.GetPropertyValue("Description")));
            }
            allUsbDevices.Dispose();

            return usbInfo;
        }
	}
}
