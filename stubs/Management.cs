// Stand-in for WMI (System.Management), which Mono lacks: only what PublicVarClass.getPortAutomatic
// calls. It answers the Win32_SerialPort query from this machine's serial devices as Linux names
// them, the links in /dev/serial/by-id: Caption is the link's name, DeviceID its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementBaseObject[] Get()
        {
            if (query.IndexOf("Win32_SerialPort", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException("This stand-in answers only the Win32_SerialPort query.");
            string folder = "/dev/serial/by-id";
            if (!Directory.Exists(folder))
                return new ManagementBaseObject[0];
            return Directory.GetFileSystemEntries(folder).OrderBy(path => path, StringComparer.Ordinal)
                .Select(path => new ManagementBaseObject(Path.GetFileName(path), path)).ToArray();
        }
    }

    public class ManagementBaseObject
    {
        // WMI matches property names without regard to case.
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string caption, string deviceId)
        {
            properties["Caption"] = caption;
            properties["DeviceID"] = deviceId;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
