// Stand-in for WMI off Windows, where System.Management has no service to ask: only the members
// that Wmi_Wrap and Master9HwFinder call. The instances come from the text file that the
// environment variable WMI_INSTANCES names, one a line, tab-separated: scope path, class name,
// then Property=Value fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        internal readonly string Path;

        public ManagementScope(string path, ConnectionOptions options)
        {
            Path = path;
        }
    }

    public class ObjectQuery
    {
        internal readonly string QueryString;

        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Takes the Property=Value fields of an instance's line, after its scope and class.
        /// </summary>
        internal ManagementObject(string[] fields)
        {
            for (int i = 2; i < fields.Length; i++)
            {
                int equals = fields[i].IndexOf('=');
                _properties[fields[i].Remove(equals)] = fields[i].Substring(equals + 1);
            }
        }

        public object this[string propertyName]
        {
            get { return _properties[propertyName]; }
        }

        internal bool Has(string propertyName, string value)
        {
            string own;
            return _properties.TryGetValue(propertyName, out own) && string.Equals(own, value, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private static readonly Regex Query = new Regex(@"^select \* from (\w+)(?: Where (\w+)='([^']*)')?$", RegexOptions.IgnoreCase);
        private readonly ManagementScope _scope;
        private readonly ObjectQuery _query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _scope = scope;
            _query = query;
        }

        /// <summary>
        /// The instances of the query's class in the scope that meet its condition, if it has one.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match query = Query.Match(_query.QueryString);
            var found = new List<ManagementObject>();
            string file = Environment.GetEnvironmentVariable("WMI_INSTANCES");
            if (!File.Exists(file))
                return new ManagementObjectCollection(found);
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 2 || !string.Equals(fields[0], _scope.Path, StringComparison.OrdinalIgnoreCase) ||
                    !string.Equals(fields[1], query.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    continue;
                var instance = new ManagementObject(fields);
                if (!query.Groups[2].Success || instance.Has(query.Groups[2].Value, query.Groups[3].Value))
                    found.Add(instance);
            }
            return new ManagementObjectCollection(found);
        }
    }
}
