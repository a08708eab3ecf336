// Stand-in for Windows' WMI (System.Management), used off Windows: answers WQL queries
// from the XML file named by the WMI_STANDIN environment variable.

using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// The instances a <see cref="ManagementObjectSearcher"/> query returned.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            _objects = objects;
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }
}
