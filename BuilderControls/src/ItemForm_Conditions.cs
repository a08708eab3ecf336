/*
 * Runs the Conditions tab: tv_Conditions has one root per Condition, the first labelled
 * "Condition" and later ones "OR Condition", each with one child per test. Selecting a test loads
 * it into testForm1. The form's save event puts the edited test back into the tree, rebuilds that
 * condition from its child nodes and redraws it. The context menu adds or deletes conditions and
 * tests; deleting a whole condition writes all root nodes back into _item.ConditionCol.
 */
using System;
using System.Windows.Forms;
using ConfiguratorProfileLib;

namespace BuilderControls
{
    //CONDITIONS
    public partial class ItemForm : UserControl
    {
        /// <summary>
        /// Set only when a test node is selected; HandleConditionSave writes through them.
        /// PopulateConditions moves the root to its redrawn node, and deleting the test clears it.
        /// </summary>
        private int _selectedCondIndex;
        private TreeNode _selectedCondRoot;

        /// <summary>
        /// Adds a condition holding one test of the given type and check text, creating the item if
        /// needed; the tree is rolled up first, so tests saved in it stay, then redrawn.
        /// </summary>
        public void AddCondition(int conType, string check)
        {
            Condition cond = new Condition("Condition");
            AddCondTest(ref cond, conType, check);
            if(_item==null) _item=new Item("Item");
            Rollup_ItemConditions();
            _item.ConditionCol.Add(cond);
            PopulateConditions();
        }
        public void AddCondTest(ref Condition cond, int conType, string check)
        {
            // The integer type is formatted as text before conversion, so 0 is passed as "0".
            TestA test = new TestA("test") {Type= Enumerations.TypeAFromString(string.Format("{0}",conType)),Check= check};
            cond.TestCol.Add(test);
        }

        private void cmenu_Conditions_MouseUp(object sender, MouseEventArgs e)
        {
            // Records the node under the cursor on any button; the menu only opens on the right
            // button.
            _selectedMenuNode = tv_Conditions.GetNodeAt(e.Location);

            if (e.Button == MouseButtons.Right)
            {
                // Empty space offers only Add Condition; a condition node offers Add Test and
                // Delete Condition; a test node offers Add Test and Delete Test.
                if (_selectedMenuNode == null)
                {
                    mi_AddCondition.Visible = true;
                    mi_DeleteCondition.Visible = false;
                    mi_DeleteConditionTest.Visible = false;
                    mi_AddConditionTest.Visible = false;
                }
                else
                {
                    if (_selectedMenuNode.Tag.GetType() == typeof(Condition))
                    {
                        mi_AddCondition.Visible = false;
                        mi_DeleteCondition.Visible = true;
                        mi_DeleteConditionTest.Visible = false;
                        mi_AddConditionTest.Visible = true;
                    }
                    if (_selectedMenuNode.Tag.GetType() == typeof(TestA))
                    {
                        mi_AddCondition.Visible = false;
                        mi_DeleteCondition.Visible = false;
                        mi_DeleteConditionTest.Visible = true;
                        mi_AddConditionTest.Visible = true;
                    }
                }
                m_OldSelectNode = tv_Conditions.SelectedNode;
                tv_Conditions.SelectedNode = _selectedMenuNode;
                cmenu_Conditions.Show(tv_Conditions, e.Location);
            }
        }

        /// <summary>
        /// Selecting a root node returns early and keeps the previous test selection, so a later
        /// save still targets the last selected test.
        /// </summary>
        private void ConditionAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            //if user clicks on "filed" node, and not child nodes
            if (tv.SelectedNode.Parent == null) return;

            _selectedCondRoot = tv.SelectedNode.Parent;
            _selectedCondIndex = tv.SelectedNode.Index;
            Console.WriteLine("content of Condition: {0}", _selectedCondRoot.Tag);
            Console.WriteLine(_selectedCondIndex);

            if (_selectedCondRoot.Nodes[_selectedCondIndex].Tag == null) return;
            TestA test = (TestA)_selectedCondRoot.Nodes[_selectedCondIndex].Tag;
            Console.WriteLine(test.ToXml());
            testForm1.SetFromTest(test);
        }

        /// <summary>
        /// Replaces the test tag, then replaces the condition tag with a new Condition built from
        /// the child tags, and redraws only that condition's children; _item.ConditionCol picks
        /// this up through Rollup_ItemConditions when ItemData is read.
        /// </summary>
        private void HandleConditionSave(object sender, EventArgs e)
        {
            if (_selectedCondRoot == null) return;
            _selectedCondRoot.Nodes[_selectedCondIndex].Tag = testForm1.TestFromForm();
            _selectedCondRoot.Tag = Rollup_CondTests(_selectedCondRoot);
            PopulateTests(((Condition)_selectedCondRoot.Tag).TestCol, _selectedCondRoot);
        }

        private void mi_AddCondition_Click(object sender, EventArgs e)
        {
            AddCondition(0, string.Empty);
        }

        /// <summary>
        /// Appends an empty type-0 test to the condition tagged on the clicked node, or on its
        /// parent when a test was clicked, and redraws only that node's children.
        /// </summary>
        private void mi_AddConditionTest_Click(object sender, EventArgs e)
        {
            if (_selectedMenuNode.Tag.GetType() == typeof(TestA))
                _selectedMenuNode = _selectedMenuNode.Parent;
            Condition cond = (Condition)_selectedMenuNode.Tag;
            AddCondTest(ref cond, 0, string.Empty);
            _selectedMenuNode.Tag = cond;
            PopulateTests(cond.TestCol, _selectedMenuNode);
        }


        private void mi_DeleteCondition_Click(object sender, EventArgs e)
        {
            // Only root nodes are deleted; rolling up and redrawing renumbers the labels, so
            // deleting the first of two conditions turns the remaining "OR Condition" into
            // "Condition".
            if (_selectedMenuNode.Parent != null) return;
            _selectedMenuNode.Remove();
            tv_Conditions.Refresh();
            Rollup_ItemConditions();
            PopulateConditions();
        }

        private void mi_DeleteConditionTest_Click(object sender, EventArgs e)
        {
            // The parent is captured before Remove, which detaches the node and clears its Parent.
            TreeNode conditionNode = _selectedMenuNode.Parent;
            // The right-click selected the deleted test, so saves wait for the next selection.
            _selectedCondRoot = null;
            _selectedMenuNode.Remove();
            conditionNode.Tag = Rollup_CondTests(conditionNode);
            PopulateTests(((Condition)conditionNode.Tag).TestCol, conditionNode);
        }

        private void PopulateConditions()
        {
            tv_Conditions.Nodes.Clear();
            if (_item == null) return;
            int i = 0;
            foreach (Condition  cond in _item.ConditionCol)
            {
                TreeNode node;
                // Conditions are alternatives, so every one after the first is labelled as OR.
                if (i > 0)
                    node = new TreeNode() {Tag = cond, Text = "OR Condition"};
                else
                    node = new TreeNode() {Tag = cond, Text = "Condition"};

                int index = tv_Conditions.Nodes.Add(node);
                if (_selectedCondRoot != null && _selectedCondRoot.Tag == cond) _selectedCondRoot = node;
                PopulateTests(cond.TestCol, tv_Conditions.Nodes[index]);
                i++;
            }
            tv_Conditions.ExpandAll();
        }

        /// <summary>
        /// Builds a new Condition from the child node tags in tree order; nothing else from the old
        /// condition is copied.
        /// </summary>
        private Condition Rollup_CondTests(TreeNode node)
        {
            Condition cond = new Condition("Condition");
            //iterate through each test for active condition node
            foreach (TreeNode anode in node.Nodes)
                cond.TestCol.Add((TestA)anode.Tag);

            return cond;
        }

        private void Rollup_ItemConditions()
        {
            // The collection is rebuilt from the root node tags in tree order, so the tree decides
            // both content and order.
            _item.ConditionCol.Clear();
            //iterate through each condition node
            foreach (TreeNode node in tv_Conditions.Nodes)
                _item.ConditionCol.Add((Condition)node.Tag);
        }
    }
}
