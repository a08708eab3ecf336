// Stand-in for Windows' WMI (System.Management), used off Windows: answers WQL queries
// from the XML file named by the WMI_STANDIN environment variable.

namespace System.Management
{
    /// <summary>
    /// One instance read from the WMI_STANDIN file.
    /// </summary>
    public class ManagementBaseObject
    {
        private readonly PropertyDataCollection _properties;

        internal ManagementBaseObject(PropertyDataCollection properties)
        {
            _properties = properties;
        }

        public PropertyDataCollection Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// The property's value, or null when the instance has no such property.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                foreach (PropertyData property in _properties)
                {
                    if (string.Equals(property.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        return property.Value;
                    }
                }

                return null;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(PropertyDataCollection properties)
            : base(properties)
        {
        }
    }
}
