// Stand-in for the System.Management (WMI) classes that USBDevice.ScanUSBDevices calls. WMI can't
// be had off Windows (Mono throws NotImplementedException), so the Win32_USBHub query is answered
// from the Linux USB device tree: the folder named by USB_DEVICES_DIR, by default
// /sys/bus/usb/devices. The project builds this only where the OS is not Windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private Dictionary<string, object> m_Properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            m_Properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return m_Properties[propertyName];
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
    {
        private List<ManagementBaseObject> m_Objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            m_Objects = objects;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            m_Objects.Clear();
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        /// <summary>
        /// Every entry of the device tree that has an idVendor file is one USB device.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementBaseObject>();
            string dir = Environment.GetEnvironmentVariable("USB_DEVICES_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = "/sys/bus/usb/devices";
            if (!Directory.Exists(dir))
                return new ManagementObjectCollection(objects);

            string[] entries = Directory.GetDirectories(dir);
            Array.Sort(entries, StringComparer.Ordinal);
            foreach (string entry in entries)
            {
                if (!File.Exists(Path.Combine(entry, "idVendor")))
                    continue;
                string serial = ReadValue(entry, "serial");
                string id = string.Format(@"USB\VID_{0}&PID_{1}\{2}",
                    ReadValue(entry, "idVendor").ToUpperInvariant(),
                    ReadValue(entry, "idProduct").ToUpperInvariant(),
                    serial.Length > 0 ? serial : Path.GetFileName(entry));
                var properties = new Dictionary<string, object>();
                properties["DeviceID"] = id;
                properties["PNPDeviceID"] = id;
                properties["Description"] = ReadValue(entry, "product");
                objects.Add(new ManagementBaseObject(properties));
            }
            return new ManagementObjectCollection(objects);
        }

        private static string ReadValue(string entry, string name)
        {
            string file = Path.Combine(entry, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
        }

        public void Dispose()
        {
        }
    }
}
