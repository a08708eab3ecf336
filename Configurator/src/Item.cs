/*
 * Pairs a display name and an ID with an XML node; ToString returns only Name, so anything that
 * displays an Item shows just its name.
 */
using System.Xml;

namespace Configurator
{
    public class Item
    {
        public string Name;
        public string ID;
        public XmlNode Value;

        public Item(string name, string id, XmlNode value)
        {
            Name = name;
            ID = id;
            Value = value;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
