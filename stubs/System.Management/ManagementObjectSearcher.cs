// Stand-in for Windows' WMI (System.Management), used off Windows: answers WQL queries
// from the XML file named by the WMI_STANDIN environment variable.

using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace System.Management
{
    /// <summary>
    /// Runs a WQL query of the form <c>SELECT * | A, B FROM Class [WHERE Prop = 'value']</c>
    /// against the instances listed in the WMI_STANDIN file.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// Accepts only * or a property list, one class, and at most one WHERE equality. WQL proper
        /// also takes AND, OR, LIKE and other operators, which make Get throw here.
        /// </summary>
        private static readonly Regex _wql = new Regex(
            @"^\s*SELECT\s+(?<props>\*|\w+(?:\s*,\s*\w+)*)\s+FROM\s+(?<cls>\w+)" +
            @"(?:\s+WHERE\s+(?<wprop>\w+)\s*=\s*(?:'(?<wval>[^']*)'|""(?<wval>[^""]*)""|(?<wval>\S+)))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private readonly string _queryString;

        public ManagementObjectSearcher(string queryString)
            : this(null, queryString)
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
        {
            // The scope (e.g. root\CIMV2) is ignored: classes are looked up by name alone.
            _queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = _wql.Match(_queryString ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException("Unsupported WQL query: " + _queryString);
            }

            string path = Environment.GetEnvironmentVariable("WMI_STANDIN");
            if (string.IsNullOrEmpty(path))
            {
                throw new InvalidOperationException("WMI_STANDIN is not set");
            }

            string[] selected = null;
            string props = match.Groups["props"].Value;
            if (props != "*")
            {
                selected = props.Split(',');
                for (int i = 0; i < selected.Length; i++)
                {
                    selected[i] = selected[i].Trim();
                }
            }

            string className = match.Groups["cls"].Value;
            string whereProp = match.Groups["wprop"].Success ? match.Groups["wprop"].Value : null;
            string whereValue = match.Groups["wval"].Value;

            var document = new XmlDocument();
            document.Load(path);

            var results = new List<ManagementBaseObject>();
            if (document.DocumentElement == null)
            {
                return new ManagementObjectCollection(results);
            }

            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                var element = node as XmlElement;
                if (element == null || !string.Equals(element.Name, className, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var all = new List<PropertyData>();
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    // Every value is the attribute's string, whereas WMI gives typed values such
                    // as UInt32 or Boolean.
                    all.Add(new PropertyData(attribute.Name, attribute.Value));
                }

                if (whereProp != null)
                {
                    PropertyData candidate = Find(all, whereProp);
                    if (candidate == null
                        || !string.Equals((string)candidate.Value, whereValue, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                }

                List<PropertyData> properties = all;
                if (selected != null)
                {
                    properties = new List<PropertyData>();
                    foreach (string name in selected)
                    {
                        PropertyData found = Find(all, name);
                        // A listed property that the class lacks comes back as null here, whereas
                        // WMI rejects such a query as invalid.
                        properties.Add(new PropertyData(name, found == null ? null : found.Value));
                    }
                }

                results.Add(new ManagementObject(new PropertyDataCollection(properties)));
            }

            return new ManagementObjectCollection(results);
        }

        public void Dispose()
        {
        }

        private static PropertyData Find(List<PropertyData> properties, string name)
        {
            foreach (PropertyData property in properties)
            {
                if (string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return property;
                }
            }

            return null;
        }
    }
}
