/*
 * Exercises the UClass helpers with xUnit facts: parsing and editing semicolon-separated "key
 * value" connection strings, decimal-then-hex number parsing, byte-to-character mapping, and a USB
 * scan over a device directory tree. The USB fact builds a throwaway tree under the temp folder
 * and points the scanner at it through the USB_DEVICES_DIR environment variable, which is
 * process-wide state while that fact runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Allegra.UClass;
using Xunit;

namespace Allegra.Tests
{
    public class UClassTests
    {
        [Fact]
        public void ConnParams_ParsesPairs_AndAMalformedPairClearsAll()
        {
            ConnParams cp = new ConnParams();
            cp.SetParam(" Port COM3;Baud 9600 ");
            Assert.Equal("COM3", cp.GetParam("Port"));
            Assert.Equal("9600", cp.GetParam("Baud"));

            // The trailing "Baud" has no value, so ConnString keeps the raw text but every parsed
            // pair is dropped, and looking up Port throws instead of returning the old COM3.
            cp.SetParam("Port COM3;Baud");
            Assert.Equal("Port COM3;Baud", cp.ConnString);
            Assert.Throws<KeyNotFoundException>(() => cp.GetParam("Port"));
        }

        [Fact]
        public void ConnHelper_GetsUpdatesAndShortensParams()
        {
            ConnHelper helper = ConnHelper.Instance;
            Assert.Equal("COM3", helper.GetConnectionParam("Port COM3;Baud 9600", "Port"));
            // A missing key or a null connection string gives an empty string rather than throwing
            // as ConnParams.GetParam does.
            Assert.Equal("", helper.GetConnectionParam("Port COM3;Baud 9600", "Parity"));
            Assert.Equal("", helper.GetConnectionParam(null, "Port"));

            string updated = helper.UpdateConnectionParam("Port COM3;Baud 9600", "Baud", "115200");
            Assert.Equal("Port COM3;Baud 115200", updated);
            Assert.Equal("115200", helper.GetConnectionParam(updated, "Baud"));

            // The short form here is the port value, then ", ", then the baud value.
            Assert.Equal("COM3, 115200", helper.GetConnectionStringInShortType(updated));
            Assert.Equal("No COM port found", helper.GetConnectionStringInShortType(null));
        }

        [Fact]
        public void Utilities_ParsesDecimalThenHex()
        {
            Assert.Equal(10, Utilities.GetIntValue("10"));
            Assert.Equal(26, Utilities.GetIntValue("1A"));
            // Neither parse accepts the "0x" prefix, so the result falls back to 0; "FFFFFFFF"
            // parses as hex into a 32-bit int and wraps to -1.
            Assert.Equal(0, Utilities.GetIntValue("0x1A"));
            Assert.Equal(-1, Utilities.GetIntValue("FFFFFFFF"));
            Assert.Equal(26L, Utilities.GetLongValue("1A"));
            Assert.Equal(0L, Utilities.GetLongValue("delay"));
        }

        [Fact]
        public void Utilities_MapsBytesToCharacters()
        {
            Assert.Equal('Z', Utilities.GetChar_PlainText(0x5A));
            Assert.Equal('.', Utilities.GetChar_PlainText(0x20));
            Assert.Equal('h', Utilities.GetChar_Substitution(0x5B));
            Assert.Equal(' ', Utilities.GetChar_Substitution(0x13));
            Assert.Equal('.', Utilities.GetChar_Substitution(0x30));
        }

        [Fact]
        public void USBDevice_ScansTheDeviceTree()
        {
            string dir = Path.Combine(Path.GetTempPath(), "usb-" + Guid.NewGuid().ToString("N"));
            // Entry 1-1 has a serial, so its DeviceID ends in it; 1-2 has none and uses its
            // directory name instead, with the vendor hex upper-cased. usb1-port1 has no id files
            // and must be skipped for the count to be 2.
            MakeDevice(dir, "1-1", "0403", "6001", "FTDI Serial\n", "a1b2");
            MakeDevice(dir, "1-2", "1a86", "7523", "CH340\n", null);
            Directory.CreateDirectory(Path.Combine(dir, "usb1-port1"));
            Environment.SetEnvironmentVariable("USB_DEVICES_DIR", dir);
            try
            {
                List<USBDeviceInfo> devices = USBDevice.ScanUSBDevices();
                Assert.Equal(2, devices.Count);
                Assert.Equal(@"USB\VID_0403&PID_6001\a1b2", devices[0].DeviceID);
                Assert.Equal("FTDI Serial", devices[0].Description);
                Assert.Equal(@"USB\VID_1A86&PID_7523\1-2", devices[1].PnpDeviceID);

                // A directory that does not exist gives an empty list rather than an exception.
                Environment.SetEnvironmentVariable("USB_DEVICES_DIR", Path.Combine(dir, "missing"));
                Assert.Empty(USBDevice.ScanUSBDevices());
            }
            finally
            {
                // Resetting here keeps a failed assert from leaving the override set for later
                // tests.
                Environment.SetEnvironmentVariable("USB_DEVICES_DIR", null);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Ids and serial get a trailing newline, which the scanner is expected to trim.
        /// </summary>
        private static void MakeDevice(string dir, string name, string vendor, string product, string description, string serial)
        {
            string entry = Path.Combine(dir, name);
            Directory.CreateDirectory(entry);
            File.WriteAllText(Path.Combine(entry, "idVendor"), vendor + "\n");
            File.WriteAllText(Path.Combine(entry, "idProduct"), product + "\n");
            File.WriteAllText(Path.Combine(entry, "product"), description);
            if (serial != null)
                File.WriteAllText(Path.Combine(entry, "serial"), serial + "\n");
        }
    }
}
