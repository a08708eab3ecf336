namespace BuilderControls
{
    /// <summary>
    /// One combo box entry: the combo shows the text, and Value is what the entry stands for.
    /// </summary>
    public class ComboBoxItem
    {
        private readonly string _text;
        private readonly object _value;

        public ComboBoxItem(string text, object value)
        {
            _text = text;
            _value = value;
        }

        public object Value
        {
            get { return _value; }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
