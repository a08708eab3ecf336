using System.IO;
using System.Xml;
using LiquidTechnologies.Runtime.Net40;

namespace ConfiguratorProfileLib
{
    /// <summary>Base for profile objects: holds the element name and writes the object as XML.</summary>
    public abstract class XmlObjectBase
    {
        private readonly string _elementName;

        /// <summary>Creates an object written as an element with the given name.</summary>
        protected XmlObjectBase(string elementName)
        {
            _elementName = elementName;
        }

        /// <summary>Returns the object as one indented XML element, without a declaration.</summary>
        public string ToXml()
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = true,
                ConformanceLevel = ConformanceLevel.Fragment
            };
            using (StringWriter text = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(text, settings))
                {
                    WriteXml(writer);
                }
                return text.ToString();
            }
        }

        /// <summary>Writes the whole element, start tag to end tag.</summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(_elementName);
            WriteAttributes(writer);
            WriteContent(writer);
            writer.WriteEndElement();
        }

        /// <summary>Writes the attributes of the element.</summary>
        protected virtual void WriteAttributes(XmlWriter writer)
        {
        }

        /// <summary>Writes the child elements or text of the element.</summary>
        protected abstract void WriteContent(XmlWriter writer);

        /// <summary>Writes an attribute unless the value is null.</summary>
        protected static void WriteOptionalAttribute(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteAttributeString(name, value);
            }
        }

        /// <summary>Writes a child element with text unless the value is null.</summary>
        protected static void WriteOptionalElement(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteElementString(name, value);
            }
        }

        /// <summary>Writes an Element as &lt;Name&gt;Text&lt;/Name&gt; unless it is null.</summary>
        protected static void WriteOptionalElement(XmlWriter writer, Element element)
        {
            if (element != null)
            {
                writer.WriteStartElement(element.Name);
                if (element.Text != null)
                {
                    writer.WriteString(element.Text);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Writes the object unless it is null.</summary>
        protected static void WriteOptionalObject(XmlWriter writer, XmlObjectBase value)
        {
            if (value != null)
            {
                value.WriteXml(writer);
            }
        }

        /// <summary>Writes each object in the collection in order.</summary>
        protected static void WriteCollection<T>(XmlWriter writer, XmlObjectCollection<T> items)
            where T : XmlObjectBase
        {
            foreach (T item in items)
            {
                WriteOptionalObject(writer, item);
            }
        }
    }
}
