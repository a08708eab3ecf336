using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>A correction: a list of options.</summary>
    public class Correction : XmlObjectBase
    {
        private readonly XmlObjectCollection<Option> _optionCol = new XmlObjectCollection<Option>();

        /// <summary>Creates a correction written with the given element name.</summary>
        public Correction(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The correction's options.</summary>
        public XmlObjectCollection<Option> OptionCol
        {
            get { return _optionCol; }
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteCollection(writer, _optionCol);
        }
    }
}
