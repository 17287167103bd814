// Stand-in for WMI's System.Management off Windows, where Mono's throws NotImplementedException.
// ManagementClass(...).GetInstances() reads this machine's facts from /proc and /sys:
// Win32_Processor (ProcessorId), Win32_DiskDrive (Model; no disk with a model: no instance) and
// Win32_NetworkAdapterConfiguration (IPEnabled: the interface is up; MacAddress).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; set; }
    }

    public class ManagementObject : IDisposable
    {
        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>();

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, where the real indexer
            // throws ManagementException.
            get { return Properties[propertyName].Value; }
        }

        internal ManagementObject With(string propertyName, object value)
        {
            Properties[propertyName] = new PropertyData { Value = value };
            return this;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private static readonly string[] CpuIdKeys = { "CPU implementer", "CPU variant", "CPU part", "CPU revision", "cpu family", "model", "stepping" };
        private string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns a List here rather than the real ManagementObjectCollection.
        /// </summary>
        public List<ManagementObject> GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            // Any other class path yields an empty list here, while real WMI reports an invalid
            // class with ManagementException.
            switch (path)
            {
                case "Win32_Processor":
                    // the first processor's identification fields, as hex digits
                    string processorId = "";
                    foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != ""))
                    {
                        string[] pair = line.Split(new[] { ':' }, 2);
                        if (pair.Length == 2 && CpuIdKeys.Contains(pair[0].Trim()))
                        {
                            processorId += pair[1].Trim().Replace("0x", "").ToUpperInvariant();
                        }
                    }
                    instances.Add(new ManagementObject().With("ProcessorId", processorId));
                    break;
                case "Win32_DiskDrive":
                    foreach (string device in Directory.GetDirectories("/sys/block").OrderBy(d => d))
                    {
                        if (File.Exists(Path.Combine(device, "device/model")))
                        {
                            instances.Add(new ManagementObject().With("Model", File.ReadAllText(Path.Combine(device, "device/model")).Trim()));
                        }
                    }
                    break;
                case "Win32_NetworkAdapterConfiguration":
                    foreach (string device in Directory.GetDirectories("/sys/class/net").OrderBy(d => d))
                    {
                        instances.Add(new ManagementObject()
                            .With("IPEnabled", File.ReadAllText(Path.Combine(device, "operstate")).Trim() == "up")
                            .With("MacAddress", File.ReadAllText(Path.Combine(device, "address")).Trim().ToUpperInvariant()));
                    }
                    break;
            }
            return instances;
        }

        public void Dispose()
        {
        }
    }
}
