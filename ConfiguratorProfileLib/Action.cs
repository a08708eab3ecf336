using System.Globalization;
using System.Xml;

namespace ConfiguratorProfileLib
{
    /// <summary>One action of an option: a step number and its text.</summary>
    public class Action : XmlObjectBase
    {
        /// <summary>Creates an action written with the given element name.</summary>
        public Action(string elementName)
            : base(elementName)
        {
        }

        /// <summary>The step number, or null.</summary>
        public int? Step { get; set; }

        /// <summary>The action text, or null.</summary>
        public string PrimitiveValue { get; set; }

        /// <inheritdoc/>
        protected override void WriteAttributes(XmlWriter writer)
        {
            if (Step.HasValue)
            {
                writer.WriteAttributeString("Step", Step.Value.ToString(CultureInfo.InvariantCulture));
            }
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
