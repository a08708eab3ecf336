using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>A condition: a list of tests.</summary>
    public class Condition : XmlObjectBase
    {
        private readonly XmlObjectCollection<TestA> _testCol = new XmlObjectCollection<TestA>();

        /// <summary>Creates a condition written with the given element name.</summary>
        public Condition(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The condition's tests.</summary>
        public XmlObjectCollection<TestA> TestCol
        {
            get { return _testCol; }
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteCollection(writer, _testCol);
        }
    }
}
