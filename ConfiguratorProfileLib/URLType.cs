using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>One link: a kind, a description and the location.</summary>
    public class URLType : XmlObjectBase
    {
        /// <summary>Creates a link written as &lt;URL&gt;.</summary>
        public URLType()
            : this("URL")
        {
        }

        /// <summary>Creates a link written with the given element name.</summary>
        public URLType(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The link description, or null.</summary>
        public string Description { get; set; }

        /// <summary>The kind of link.</summary>
        public Enumerations.URLType_Type Type { get; set; }

        /// <summary>The resource location, or null.</summary>
        public string PrimitiveValue { get; set; }

        /// <inheritdoc/>
        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Type", Enumerations.URLType_TypeToString(Type));
            WriteOptionalAttribute(writer, "Description", Description);
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            if (PrimitiveValue != null)
            {
                writer.WriteString(PrimitiveValue);
            }
        }
    }
}
