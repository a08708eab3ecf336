using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>A signature: a list of tests.</summary>
    public class SignatureType : XmlObjectBase
    {
        private readonly XmlObjectCollection<TestA> _testCol = new XmlObjectCollection<TestA>();

        /// <summary>Creates a signature written with the given element name.</summary>
        public SignatureType(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The signature's tests.</summary>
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
