/*
 * A stand-in for the outside XML data-binding runtime, which can't be had here.
 * It holds only the members the project calls: a named element with text.
 */

namespace LiquidTechnologies.Runtime.Net40
{
    /// <summary>A simple named XML element holding text.</summary>
    public class Element
    {
        private readonly string _name;

        /// <summary>Creates an element with the given element name and no text.</summary>
        public Element(string name)
        {
            _name = name;
        }

        /// <summary>The element name used when writing XML.</summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>The element's text content.</summary>
        public string Text { get; set; }
    }
}
