// Stand-in for Windows' WMI (System.Management), used off Windows: answers WQL queries
// from the XML file named by the WMI_STANDIN environment variable.

using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class PropertyData
    {
        private readonly string _name;
        private readonly object _value;

        internal PropertyData(string name, object value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
        }

        public object Value
        {
            get { return _value; }
        }
    }

    /// <summary>
    /// An instance's properties, in attribute order (or query order for a property list).
    /// </summary>
    public class PropertyDataCollection : IEnumerable
    {
        private readonly List<PropertyData> _properties;

        internal PropertyDataCollection(List<PropertyData> properties)
        {
            _properties = properties;
        }

        public IEnumerator GetEnumerator()
        {
            return _properties.GetEnumerator();
        }
    }
}
