using System.Xml;
using LiquidTechnologies.Runtime.Net40;

namespace ConfiguratorProfileLib
{
    /// <summary>One test: a check type id with its check, data, value and negate flag.</summary>
    public class TestA : XmlObjectBase
    {
        /// <summary>Creates a test written as &lt;test&gt;.</summary>
        public TestA()
            : this("test")
        {
        }

        /// <summary>Creates a test written with the given element name.</summary>
        public TestA(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The check type id.</summary>
        public Enumerations.TypeA Type { get; set; }

        /// <summary>What the test checks, or null.</summary>
        public string Check { get; set; }

        /// <summary>Extra data for the check, or null.</summary>
        public string Data { get; set; }

        /// <summary>The expected value element, or null.</summary>
        public Element Value { get; set; }

        /// <summary>Whether the result is negated; null when unset.</summary>
        public bool? Negate { get; set; }

        /// <inheritdoc/>
        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Type", Enumerations.TypeAToString(Type));
            if (Negate.HasValue)
            {
                writer.WriteAttributeString("Negate", Negate.Value ? "true" : "false");
            }
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteOptionalElement(writer, "Check", Check);
            WriteOptionalElement(writer, "Data", Data);
            WriteOptionalElement(writer, Value);
        }
    }
}
