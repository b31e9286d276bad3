// Stand-in for WMI (System.Management): Mono's own only throws NotImplementedException.
// It answers, from this machine, the Win32_DiskDrive, Win32_PhysicalMedia and Win32_Processor
// queries that the program makes; any other class gives no rows.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private static readonly string[] EdxFlags = ("fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov " +
            "pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe").Split(' ');

        private readonly string className;

        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            className = from >= 0 && from + 1 < words.Length ? words[from + 1].ToUpperInvariant() : "";
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> rows = new List<ManagementObject>();
            if (className == "WIN32_DISKDRIVE" || className == "WIN32_PHYSICALMEDIA")
            {
                foreach (string disk in Disks())
                {
                    ManagementObject row = new ManagementObject();
                    if (className == "WIN32_DISKDRIVE")
                    {
                        row.Properties["Model"] = ReadText(Path.Combine(disk, "device", "model"));
                        // libata gives its disks the SCSI vendor "ATA"; WMI calls them IDE.
                        row.Properties["InterfaceType"] = ReadText(Path.Combine(disk, "device", "vendor")) == "ATA" ? "IDE" : "SCSI";
                    }
                    else
                    {
                        row.Properties["SerialNumber"] = ReadText(Path.Combine(disk, "device", "serial")) ?? UnitSerial(disk);
                    }
                    rows.Add(row);
                }
            }
            else if (className == "WIN32_PROCESSOR")
            {
                ManagementObject row = new ManagementObject();
                row.Properties["ProcessorId"] = ProcessorId();
                rows.Add(row);
            }
            return new ManagementObjectCollection(rows);
        }

        /// The disks in /sys/block that stand on a device, in name order (loop and zram have none).
        private static IEnumerable<string> Disks()
        {
            if (!Directory.Exists("/sys/block"))
                return new string[0];
            return Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device")))
                .OrderBy(d => d, StringComparer.Ordinal);
        }

        /// An ATA disk keeps its serial in the unit serial number page (0x80): four header bytes, then the text.
        private static string UnitSerial(string disk)
        {
            string page = Path.Combine(disk, "device", "vpd_pg80");
            if (!File.Exists(page))
                return null;
            byte[] data = File.ReadAllBytes(page);
            return data.Length > 4 ? Text.Encoding.ASCII.GetString(data, 4, data.Length - 4).Trim('\0', ' ') : null;
        }

        /// EDX and EAX of CPUID leaf 1, as WMI gives them, rebuilt from the flags and the family, model and stepping.
        private static string ProcessorId()
        {
            if (!File.Exists("/proc/cpuinfo"))
                return null;
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != ""))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            Func<string, string> field = name => cpu.ContainsKey(name) ? cpu[name] : null;
            int family, model, stepping;
            if (field("flags") == null || !int.TryParse(field("cpu family"), out family) ||
                !int.TryParse(field("model"), out model) || !int.TryParse(field("stepping"), out stepping))
                return field("Serial");
            HashSet<string> flags = new HashSet<string>(cpu["flags"].Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < EdxFlags.Length; bit++)
                if (flags.Contains(EdxFlags[bit]))
                    edx |= 1u << bit;
            uint eax = (uint)(stepping & 0xF) | (uint)(model & 0xF) << 4 | (uint)Math.Min(family, 0xF) << 8;
            if (family >= 0xF)
                eax |= (uint)(family - 0xF) << 20;
            if (family >= 0x6)
                eax |= (uint)(model >> 4) << 16;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        private static string ReadText(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> rows;

        internal ManagementObjectCollection(List<ManagementObject> rows)
        {
            this.rows = rows;
        }

        public IEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// A property that the row does not hold is null.
        public object this[string propertyName]
        {
            get { object value; return Properties.TryGetValue(propertyName, out value) ? value : null; }
        }
    }
}
