// Stand-in for WMI (Windows Management Instrumentation), which Linux does not have and which
// Mono's System.Management leaves unimplemented. It holds only what DiskUtility.FixDrvInfo calls
// and answers its one query, on Win32_LogicalDisk by Name, from this machine's root file system,
// which stands as drive C:.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        // Holds no resources of the system, so there is nothing to release.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private const string RootDriveName = "C:";
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            string text = query.QueryString;
            if (text.IndexOf(" from Win32_LogicalDisk ", StringComparison.OrdinalIgnoreCase) >= 0
                && string.Equals(WhereName(text), RootDriveName, StringComparison.OrdinalIgnoreCase))
            {
                IO.DriveInfo root = new IO.DriveInfo("/");
                ManagementObject disk = new ManagementObject();
                disk["Name"] = RootDriveName;
                disk["Size"] = (ulong)root.TotalSize;
                disk["FreeSpace"] = (ulong)root.AvailableFreeSpace;
                found.Add(disk);
            }
            return new ManagementObjectCollection(found);
        }

        // Holds no resources of the system, so there is nothing to release.
        public void Dispose()
        {
        }

        // Reads the quoted literal after "where Name='", undoing the backslash escapes of WQL.
        private static string WhereName(string text)
        {
            const string marker = "where Name='";
            int start = text.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            if (start < 0)
            {
                return null;
            }
            StringBuilder name = new StringBuilder();
            for (int i = start + marker.Length; i < text.Length && text[i] != '\''; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                }
                name.Append(text[i]);
            }
            return name.ToString();
        }
    }
}
