using System.Xml;
using LiquidTechnologies.Runtime.Net40;

namespace ConfiguratorProfileLib
{
    /// <summary>A profile item: general info, links, conditions, signatures and a correction.</summary>
    public class Item : XmlObjectBase
    {
        private readonly XmlObjectCollection<Condition> _conditionCol = new XmlObjectCollection<Condition>();
        private readonly XmlObjectCollection<SignatureType> _signatureCol = new XmlObjectCollection<SignatureType>();

        /// <summary>Creates an item written as &lt;Item&gt;.</summary>
        public Item()
            : this("Item")
        {
        }

        /// <summary>Creates an item written with the given element name.</summary>
        public Item(string elementName)
            : base(elementName)
        {
            Status = string.Empty;
        }

        /// <summary>The item id.</summary>
        public string Id { get; set; }

        /// <summary>The item status; empty when unset.</summary>
        public string Status { get; set; }

        /// <summary>The item name element, or null.</summary>
        public Element Name { get; set; }

        /// <summary>The item description element, or null.</summary>
        public Element Description { get; set; }

        /// <summary>The installed-by element, or null.</summary>
        public Element InstalledBy { get; set; }

        /// <summary>The item's conditions.</summary>
        public XmlObjectCollection<Condition> ConditionCol
        {
            get { return _conditionCol; }
        }

        /// <summary>The item's signatures.</summary>
        public XmlObjectCollection<SignatureType> SignatureCol
        {
            get { return _signatureCol; }
        }

        /// <summary>The item's correction, or null.</summary>
        public Correction Correction { get; set; }

        /// <summary>The item's links, or null.</summary>
        public Links Links { get; set; }

        /// <inheritdoc/>
        protected override void WriteAttributes(XmlWriter writer)
        {
            WriteOptionalAttribute(writer, "Id", Id);
            WriteOptionalAttribute(writer, "Status", Status);
        }

        /// <inheritdoc/>
        protected override void WriteContent(XmlWriter writer)
        {
            WriteOptionalElement(writer, Name);
            WriteOptionalElement(writer, Description);
            WriteOptionalElement(writer, InstalledBy);
            WriteOptionalObject(writer, Links);
            WriteCollection(writer, _conditionCol);
            WriteCollection(writer, _signatureCol);
            WriteOptionalObject(writer, Correction);
        }
    }
}
