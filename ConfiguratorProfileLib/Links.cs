using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>An item's links: a list of URLs.</summary>
    public class Links : XmlObjectBase
    {
        private readonly XmlObjectCollection<URLType> _urlCol = new XmlObjectCollection<URLType>();

        /// <summary>Creates links written as &lt;Links&gt;.</summary>
        public Links()
            : this("Links")
        {
        }

        /// <summary>Creates links written with the given element name.</summary>
        public Links(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The URLs.</summary>
        public XmlObjectCollection<URLType> URLCol
        {
            get { return _urlCol; }
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteCollection(writer, _urlCol);
        }
    }
}
