/*
 * Holds the item being edited and connects the child editors' save events to the handlers in the
 * other parts of this class. Setting ItemData stores the item and fills every tab from it. Reading
 * ItemData writes each tab back into that same item before returning it, so the trees and the link
 * list are the working copy and the item only catches up when it is read. Categories fills the
 * status combo from a dictionary that PopulateItemGeneral also uses to turn a stored status key
 * into display text. Clear resets the item, the views and the selection fields shared across the
 * parts.
 */
using System.Windows.Forms;
using ConfiguratorProfileLib;
using System.Collections.Generic;

namespace BuilderControls
{
    //STANDARD

    public partial class ItemForm : UserControl
    {
        /// <summary>
        /// Starts as an empty item so the rollup methods have a target before ItemData is ever set;
        /// it is replaced whole by the ItemData setter and by Clear.
        /// </summary>
        private Item _item = new Item();
        /// <summary>
        /// Keyed by the status string stored on an item; PopulateItemGeneral looks _item.Status up
        /// here to get the text shown in the combo.
        /// </summary>
        private Dictionary<string, Configurator.TestCategory> _categories=new Dictionary<string,Configurator.TestCategory>();
        /// <summary>
        /// Tree node under the cursor at the last mouse-up in the condition, signature or
        /// correction tree; all three menus' handlers and AddTestToSelected act on it.
        /// </summary>
        private TreeNode _selectedMenuNode;

        public ItemForm()
        {
            InitializeComponent();
            testForm2.TestControlSave += HandleSignatureSave;
            testForm1.TestControlSave += HandleConditionSave;
            linkForm1.LinkControlSave += HandleLinkSave;
        }

        /// <summary>
        /// Replaces the status choices seeded by the designer with one ComboBoxItem per category,
        /// pairing its display name with its status value; RollUp_ItemGeneralInfo reads that value
        /// back.
        /// </summary>
        public Dictionary<string, Configurator.TestCategory> Categories
        {
            set
            {
                _categories = value;
                cb_ItemStatus.Items.Clear();
                foreach (string key in _categories.Keys)
                {
                    ComboBoxItem cb = new ComboBoxItem(_categories[key].DisplayName, _categories[key].ItemStatus);
                    cb_ItemStatus.Items.Add(cb);
                }
            }
        }

        public Item ItemData
        {
            get
            {
                // General info is rolled up first, then each collection is rebuilt from its view;
                // Rollup_ItemLinks sets Links to null when the list has no rows.
                RollUp_ItemGeneralInfo(ref _item);
                Rollup_ItemLinks();
                Rollup_ItemConditions();
                Rollup_ItemSignatures();
                Rollup_Corrections();
                return _item;
            }
            set
            {
                // The previous item is not rolled up first, so edits still in the views are
                // dropped when a new item is set.
                _item = value;
                PopulateItemGeneral();
                PopulateItemLinks();
                PopulateConditions();
                PopulateSignatures();
                PopulateCorrections();
            }
        }

        public void Clear()
        {
            _item = new Item();
            testForm1.Clear();
            testForm2.Clear();
            tv_Signatures.Nodes.Clear();
            tv_Conditions.Nodes.Clear();
            tv_Corrections.Nodes.Clear();
            lv_ItemLinks.Items.Clear();
            ClearItemGeneral();
            ClearLinks();
            linkForm1.Clear();
            // Index fields go back to -1 so HandleLinkSave's range check ignores a save until a
            // link is selected again.
            _selectedCondIndex = -1;
            _selectedMenuNode = null;
            _selectedCondRoot = null;
            _selectedLinkIdx = -1;
            _selectedSigIndex = -1;
            _selectedSigRoot = null;
        }

        /// <summary>
        /// If the clicked node is a test, climbs to its parent so the new test goes to the owning
        /// condition or signature; any tag that is not a Condition is treated as a SignatureType.
        /// The test is appended to the object tagged on that node; the tree is then rolled up into
        /// _item's collection, so tests saved in the tree stay, and redrawn from it.
        /// </summary>
        public void AddTestToSelected(int testType)
        {
            if(_selectedMenuNode.Tag.GetType() == typeof(TestA))
                _selectedMenuNode = _selectedMenuNode.Parent;

            if (_selectedMenuNode.Tag.GetType() == typeof(Condition))
            {
                var cond = _selectedMenuNode.Tag as Condition;
                AddCondTest(ref cond, testType, string.Empty);
                Rollup_ItemConditions();
                PopulateConditions();
            }
            else
            {
                var sig = _selectedMenuNode.Tag as SignatureType;
                AddSigTest(ref sig, testType, string.Empty);
                Rollup_ItemSignatures();
                PopulateSignatures();
            }
        }
    }
}
