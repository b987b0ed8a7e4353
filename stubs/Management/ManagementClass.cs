// Stand-in for WMI's Win32_SerialPort class (System.Management), which Mono does not implement.
// Each entry of the folder named by WIN32_SERIALPORT_DIR (default /dev/serial/by-id) is one
// serial port: its file name is the Caption and its full path the DeviceID.
using System;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObject[] GetInstances()
        {
            string dir = Environment.GetEnvironmentVariable("WIN32_SERIALPORT_DIR") ?? "/dev/serial/by-id";
            if (!Directory.Exists(dir))
            {
                return new ManagementObject[0];
            }
            return Directory.GetFileSystemEntries(dir).Select(p => new ManagementObject(p)).ToArray();
        }
    }

    public class ManagementObject
    {
        private readonly string _Path;

        internal ManagementObject(string path)
        {
            _Path = path;
        }

        public object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case "DeviceID":
                    return _Path;
                case "Caption":
                    return Path.GetFileName(_Path);
                default:
                    throw new ArgumentException(propertyName);
            }
        }
    }
}
