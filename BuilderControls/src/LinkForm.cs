/*
 * Edits one URLType in a UserControl. Assigning LinkData copies its fields into the controls. The
 * Save button rebuilds a URLType from the controls, then raises LinkControlSave, so the host reads
 * the saved object back through LinkData inside its handler.
 */
using System;
using System.Windows.Forms;
using ConfiguratorProfileLib;
namespace BuilderControls
{
    public partial class LinkForm : UserControl 
    {
        private URLType _urlType = null;
        public LinkForm()
        {
            InitializeComponent();
            // Replaces the designer's combo items with the names from Enumerations, so the list
            // follows the library's type names, and starts on the first, so a Save before any link
            // is loaded reads a valid type.
            PopulateComboOptions();            
        }

        public URLType LinkData 
        {
            get 
            {
                return _urlType; 
            }
            set 
            {
                _urlType = value;
                PopulateLinkFields();
            }
        }

        private void PopulateComboOptions()
        {
            cb_DocumentList.Items.Clear();
            foreach (string docItem in Enumerations.URLType_TypeNames())
            {
                cb_DocumentList.Items.Add(docItem);
            }
            cb_DocumentList.SelectedIndex = 0;
        }

        private void PopulateLinkFields()
        {
            Clear();
            if(_urlType == null)
            {
                return;
            }
            tb_DocumentDescript.Text = _urlType.Description;
            tb_DocumentUrl.Text = _urlType.PrimitiveValue;
            cb_DocumentList.Text = Enumerations.URLType_TypeToString(_urlType.Type);
        }
        /// <summary>
        /// Only the two text boxes are emptied; the combo keeps its previous selection.
        /// </summary>
        public void Clear()
        {
            tb_DocumentDescript.Text = string.Empty;
            tb_DocumentUrl.Text = string.Empty;
        }

        /// <summary>
        /// Always creates a new URLType, so the object passed in through LinkData is never
        /// modified; the type is parsed from the combo text.
        /// </summary>
        public void RollUpLink()
        {
            _urlType = new URLType();
            _urlType.Description = tb_DocumentDescript.Text;
            _urlType.Type = Enumerations.URLType_TypeFromString(cb_DocumentList.Text);
            _urlType.PrimitiveValue = tb_DocumentUrl.Text;
        }

        private void btn_AddDocumentLink_Click(object sender, EventArgs e)
        {
            RollUpLink();
            LinkControlSave.Invoke(this, null);
        }

        public event EventHandler LinkControlSave;
    }
}
