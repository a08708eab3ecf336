/*
 * Runs the Signatures tab the same way the conditions tab runs conditions, using testForm2 and
 * SignatureType. Selecting a test loads it into testForm2; saving puts the edited test back into
 * the tree and rebuilds that signature from its child nodes. The static helpers at the end draw
 * the test nodes for both trees: PopulateTests labels each test, prefixing later ones with AND,
 * and IsNegated colours the ones that carry a Negate value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfiguratorProfileLib;
using Configurator;
using Item = ConfiguratorProfileLib.Item;

namespace BuilderControls
{
    //SIGNATURES
    public partial class ItemForm : UserControl
    {
        /// <summary>
        /// Set only when a test node is selected; HandleSignatureSave writes through them.
        /// PopulateSignatures moves the root to its redrawn node, and deleting the test clears it.
        /// </summary>
        private int _selectedSigIndex;
        private TreeNode _selectedSigRoot;

        /// <summary>
        /// Adds a signature holding one test of the given type and check text, creating the item if
        /// needed; the tree is rolled up first, so tests saved in it stay, then redrawn.
        /// </summary>
        public void AddSignature(int sigType, string check)
        {
            SignatureType sig = new SignatureType("Signature");
            AddSigTest(ref sig, sigType, check);
            if (_item == null) _item = new Item("Item");
            Rollup_ItemSignatures();
            _item.SignatureCol.Add(sig);
            PopulateSignatures();
        }
        public void AddSigTest(ref SignatureType sig, int sigType, string check)
        {

            // The integer type is formatted as text before conversion, so 0 is passed as "0".
            TestA test = new TestA("test") { Type = Enumerations.TypeAFromString(string.Format("{0}", sigType)), Check = check };
            sig.TestCol.Add(test);
        }
        private void addSignatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A signature added from the menu starts with one empty type-0 test.
            AddSignature(0,string.Empty);

        }

        /// <summary>
        /// Appends an empty type-0 test to the signature tagged on the clicked node and redraws
        /// only that node's children.
        /// </summary>
        private void addTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SignatureType sig = (SignatureType)_selectedMenuNode.Tag;
            AddSigTest(ref sig, 0, string.Empty);
            _selectedMenuNode.Tag = sig;
            PopulateTests(sig.TestCol, _selectedMenuNode);
        }

        private void cmenu_Signatures_MouseUp(object sender, MouseEventArgs e)
        {
            // Records the node under the cursor on any button; the menu only opens on the right
            // button.
            _selectedMenuNode = tv_Signatures.GetNodeAt(e.Location);
                        
            if (e.Button == MouseButtons.Right)
            {                
                if (_selectedMenuNode == null)
                {
                    this.addSignatureToolStripMenuItem.Visible = true;
                    this.deleteSignatureToolStripMenuItem.Visible = false;
                    this.deleteTestToolStripMenuItem.Visible = false;
                    this.addTestToolStripMenuItem.Visible = false;
                }
                else
                {                    
                    if (_selectedMenuNode.Tag.GetType() == typeof(SignatureType))
                    {
                        this.addSignatureToolStripMenuItem.Visible = false;
                        this.deleteTestToolStripMenuItem.Visible = false;
                        this.deleteSignatureToolStripMenuItem.Visible = true;
                        this.addTestToolStripMenuItem.Visible = true;

                    }
                    // Unlike the condition menu, a test node offers only Delete Test.
                    if (_selectedMenuNode.Tag.GetType() == typeof(TestA))
                    {
                        this.addSignatureToolStripMenuItem.Visible = false;
                        this.deleteTestToolStripMenuItem.Visible = true;
                        this.deleteSignatureToolStripMenuItem.Visible = false;
                        this.addTestToolStripMenuItem.Visible = false;
                    }
                }
                m_OldSelectNode = tv_Signatures.SelectedNode;
                tv_Signatures.SelectedNode = this._selectedMenuNode;
                cmenu_SignatureMenu.Show(tv_Signatures, e.Location);
            }
        }

        private void deleteSignatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only root nodes are deleted; the collection is then rebuilt from the remaining roots
            // and redrawn, which also renumbers the OR labels.
            if (_selectedMenuNode.Parent != null) return;
            _selectedMenuNode.Remove();
            Rollup_ItemSignatures();
            PopulateSignatures();
        }

        private void deleteTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // for a specified signature, removed the specified test
            TreeNode signatureNode = _selectedMenuNode.Parent;
            // Parent was captured before this Remove, which detaches the node and clears its
            // Parent. The right-click selected the deleted test, so saves wait for the next
            // selection.
            _selectedSigRoot = null;
            _selectedMenuNode.Remove();
            signatureNode.Tag = Rollup_SigTests(signatureNode);
            PopulateTests(((SignatureType)signatureNode.Tag).TestCol, signatureNode);
        }

        /// <summary>
        /// Replaces the test tag, then replaces the signature tag with a new SignatureType built
        /// from the child tags, and redraws that signature's children; _item.SignatureCol picks
        /// this up when ItemData is read.
        /// </summary>
        private void HandleSignatureSave(object sender, EventArgs e)
        {
            if (_selectedSigRoot == null) return;
            _selectedSigRoot.Nodes[_selectedSigIndex].Tag = testForm2.TestFromForm();

            _selectedSigRoot.Tag = Rollup_SigTests(_selectedSigRoot);
            PopulateTests(((SignatureType)_selectedSigRoot.Tag).TestCol, _selectedSigRoot);
        }

        private void PopulateSignatures()
        {
            tv_Signatures.Nodes.Clear();
            int i = 0;
            // With no item the tree is left empty.
            if (_item == null) return;
            foreach (SignatureType sig in _item.SignatureCol)
            {
                TreeNode node;
                // Every signature after the first is labelled as OR.
                if(i>0)
                    node = new TreeNode() {Tag = sig, Text = "OR Signature"};
                else
                    node = new TreeNode() {Tag = sig, Text = "Signature"};

                int index = tv_Signatures.Nodes.Add(node);
                if (_selectedSigRoot != null && _selectedSigRoot.Tag == sig) _selectedSigRoot = node;
                PopulateTests(sig.TestCol, tv_Signatures.Nodes[index]);
                i++;
            }
            tv_Signatures.ExpandAll();
        }

        private void Rollup_ItemSignatures()
        {
            // The collection is rebuilt from the root node tags in tree order.
            _item.SignatureCol.Clear();
            //iterate through each signature node
            foreach (TreeNode node in tv_Signatures.Nodes)
                _item.SignatureCol.Add((SignatureType)node.Tag);
        }

        /// <summary>
        /// Builds a new SignatureType from the child node tags in tree order; nothing else from the
        /// old signature is copied.
        /// </summary>
        private SignatureType Rollup_SigTests(TreeNode node)
        {
            SignatureType sig = new SignatureType("Signature");
            //iterate through each test for active signature node
            foreach (TreeNode anode in node.Nodes)
                sig.TestCol.Add((TestA)anode.Tag);

            return sig;
        }

        /// <summary>
        /// Selecting a root node returns early and keeps the previous test selection.
        /// </summary>
        private void SignatureAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            //if user clicks on "filed" node, and not child nodes
            if (tv.SelectedNode.Parent == null) return;

            _selectedSigRoot = tv.SelectedNode.Parent;
            _selectedSigIndex = tv.SelectedNode.Index;
            Console.WriteLine(_selectedSigIndex);
            if (_selectedSigRoot.Nodes[_selectedSigIndex].Tag == null) return;
            testForm2.SetFromTest((TestA)_selectedSigRoot.Nodes[_selectedSigIndex].Tag);

        }

        /// <summary>
        /// Colours the node white on dark red whenever Negate has a value, whether that value is
        /// true or false; it returns the value, or false when unset.
        /// </summary>
        private static bool IsNegated(TestA t, TreeNode node)
        {
            if (t.Negate.HasValue)
            {
                node.BackColor = Color.DarkRed;
                node.ForeColor = Color.White;
                return t.Negate.Value;
            }
            else
                return false;
        }

        /// <summary>
        /// Rebuilds the children of a condition or signature node, one per test in collection
        /// order. The test type is turned to text and then to an int for TestDescription, and
        /// Convert.ToInt32 throws if that text is not numeric. The first test is plain; later ones
        /// start with "AND", so two tests with checks "a" and "b" read "Test: ... Check: a" then
        /// "AND Test: ... Check: b".
        /// </summary>
        private static void PopulateTests(XmlObjectCollection<TestA> tests, TreeNode node)
        {
            node.Nodes.Clear();
            int i = 0;
            foreach (TestA t in tests)
            {
                TreeNode treeNode;
                if (i > 0)
                {
                    treeNode = new TreeNode() { Tag = t, 
                                Text = string.Format("AND {0}   Check: {1}", 
                                TestDescription(Convert.ToInt32(Enumerations.TypeAToString(t.Type))), t.Check) };
                }
                else
                {
                    treeNode = new TreeNode() { Tag = t, 
                                Text = string.Format("{0}   Check: {1}", 
                                TestDescription(Convert.ToInt32(Enumerations.TypeAToString(t.Type))), t.Check) };
                }
                IsNegated(t, treeNode);
                node.Nodes.Add(treeNode);
                i++;
            }
        }

        /// <summary>
        /// Formats the label as "Test: " followed by the TestType's Index and its string form.
        /// </summary>
        private static string TestDescription(int testType)
        {
            TestType tt = testType;
            return string.Format("Test: {0} {1}", tt.Index, tt);
        }
    }
}
