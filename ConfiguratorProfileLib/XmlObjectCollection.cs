using System.Collections.ObjectModel;

namespace ConfiguratorProfileLib
{
    /// <summary>An ordered list of profile objects of one kind.</summary>
    public class XmlObjectCollection<T> : Collection<T>
        where T : XmlObjectBase
    {
    }
}
