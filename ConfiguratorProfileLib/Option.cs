using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>A correction option: a description and a list of actions.</summary>
    public class Option : XmlObjectBase
    {
        private readonly XmlObjectCollection<Action> _actionCol = new XmlObjectCollection<Action>();

        /// <summary>Creates an option written with the given element name.</summary>
        public Option(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The option description, or null.</summary>
        public string Description { get; set; }

        /// <summary>The option's actions.</summary>
        public XmlObjectCollection<Action> ActionCol
        {
            get { return _actionCol; }
        }

        /// <inheritdoc/>
        protected override void WriteAttributes(XmlWriter writer)
        {
            WriteOptionalAttribute(writer, "Description", Description);
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteCollection(writer, _actionCol);
        }
    }
}
