namespace Configurator
{
    /// <summary>
    /// A status an item can carry: DisplayName is what the status combo shows, ItemStatus the
    /// string stored on the item (e.g. "required", "knownIssue", "recommended").
    /// </summary>
    public class TestCategory
    {
        private readonly string _displayName;
        private readonly string _itemStatus;

        public TestCategory(string displayName, string itemStatus)
        {
            _displayName = displayName;
            _itemStatus = itemStatus;
        }

        public string DisplayName
        {
            get { return _displayName; }
        }

        public string ItemStatus
        {
            get { return _itemStatus; }
        }
    }
}
