using System;
using System.Windows.Forms;
using ConfiguratorProfileLib;
using System.Collections;
using Action = ConfiguratorProfileLib.Action;

namespace BuilderControls
{
    //ACTIONS/CORRECTIONS

    public partial class ItemForm : UserControl
    {
        /// <summary>
        /// Maximum number of characters of an action body shown in a tree label.
        /// </summary>
        private const int DefaultContentLength = 20;

        /// <summary>
        /// _activeNodeIndex, _activeNodeRoot and _activeNode are set by SetActiveNodes;
        /// UpdateAction, UpdateDescription and RefreshAfterUpdate use them to reach the node being
        /// edited, and PopulateCorrections moves them to the edited option's redrawn node.
        /// </summary>
        private int _activeNodeIndex;
        private TreeNode _activeNodeRoot;
        private TreeNode _activeNode;

        /// <summary>
        /// Node that was selected before a right-click moved the selection; written by the
        /// condition, signature and correction menu handlers.
        /// </summary>
        private TreeNode m_OldSelectNode;

        /// <summary>
        /// Appends a new action with the given step and body to the option; the option object is
        /// changed in place, so callers see it even without the ref.
        /// </summary>
        public void AddOptionAction(ref Option opt, int step, string content)
        {
            Action act = new Action("action");
            act.Step = step;
            act.PrimitiveValue = content;
            opt.ActionCol.Add(act);
        }

        /// <summary>
        /// Rebuilds the child nodes of one option node from its actions. Null entries are skipped,
        /// so the node count can be lower than the collection count. Labels hold the step and at
        /// most 20 characters of the body; for example, step 2 with body "Restart the print spooler
        /// service" shows as "STEP 2 : Restart the print sp".
        /// </summary>
        private static void PopulateActions(XmlObjectCollection<Action> actions, TreeNode node)
        {
            if (node == null) return;

            node.Nodes.Clear();
            foreach (Action action in actions)
            {
                string content = string.Empty;

                if (action != null)
                {
                    if (!string.IsNullOrEmpty(action.PrimitiveValue))
                    {
                        var length = GetContentLength(action.PrimitiveValue);
                        content = action.PrimitiveValue.Substring(0, length);
                    }

                    var actionNode = new TreeNode(){ Tag = action, 
                                    Text = string.Format("STEP {0} : {1}", action.Step, content) };
                    node.Nodes.Add(actionNode);
                }
            }
        }

        /// <summary>
        /// Returns the smaller of the text length and DefaultContentLength, so Substring never runs
        /// past the end; "Reboot" gives 6, a 33-character body gives 20.
        /// </summary>
        private static int GetContentLength(string content)
        {
            if (DefaultContentLength > content.Length)
                return content.Length;
            else
                return DefaultContentLength;
        }

        #region event handlers

        /// <summary>
        /// UpdateAction must write the boxes into the action before RefreshAfterUpdate rebuilds the
        /// option from the child node tags. Both buttons do nothing until a node is selected.
        /// </summary>
        private void btn_UpdateAction_Click(object sender, EventArgs e)
        {
            if (_activeNodeRoot == null) return;
            UpdateAction();
            RefreshAfterUpdate();
        }

        private void btn_UpdateDescription_Click(object sender, EventArgs e)
        {
            if (_activeNodeRoot == null) return;
            UpdateDescription();
            RefreshAfterUpdate();
        }

        /// <summary>
        /// For a top-level option node the root is the node itself and the index is its position
        /// among options; for an action node the root is the parent option and the index is the
        /// action's position under it. A null node leaves all three fields unchanged.
        /// </summary>
        private void SetActiveNodes(TreeNode node)
        {
            if (node == null) return;

            if (node.Parent == null)
            {
                _activeNode = node;
                _activeNodeIndex = node.Index;
                _activeNodeRoot = node;
            }
            else
            {
                _activeNode = node;
                _activeNodeIndex = node.Index;
                _activeNodeRoot = node.Parent;
            }
        }

        /// <summary>
        /// Only the right button acts. Empty space offers only Add Correction; an option node
        /// offers add/delete correction and Add Action; an action node offers only Delete Action.
        /// The clicked node becomes selected before the menu opens, which raises AfterSelect and
        /// loads the edit boxes.
        /// </summary>
        private void cmenu_Corrections_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            _selectedMenuNode = tv_Corrections.GetNodeAt(e.Location);

            if (_selectedMenuNode == null)
            {
                this.VisibleCorrectionMenuItems(true, false, false, false);
            }
            else
            {
                if (_selectedMenuNode.Tag.GetType() == typeof(ConfiguratorProfileLib.Option))
                {
                    this.VisibleCorrectionMenuItems(true, true, true, false);
                }
                if (_selectedMenuNode.Tag.GetType() == typeof(ConfiguratorProfileLib.Action))
                {
                    this.VisibleCorrectionMenuItems(false, false, false, true);
                }
            }
            this.SetActiveNodes(_selectedMenuNode);

            m_OldSelectNode = tv_Corrections.SelectedNode;
            tv_Corrections.SelectedNode = _selectedMenuNode;
            cmenu_Corrections.Show(tv_Corrections, e.Location);
        }

        /// <summary>
        /// Both this and DisableStepFields clear the boxes first, so values from the previously
        /// selected action never remain.
        /// </summary>
        private void EnableStepFields()
        {
            ClearStepFields(); 
            tb_ActionBody.ReadOnly = false;
            tb_ActionStep.ReadOnly = false;
            btn_UpdateAction.Visible = true;
        }

        private void DisableStepFields()
        {
            ClearStepFields();
            tb_ActionBody.ReadOnly = true;
            tb_ActionStep.ReadOnly = true;
            btn_UpdateAction.Visible = false;
        }

        private void ClearStepFields()
        {
            tb_ActionBody.Text = string.Empty;
            tb_ActionStep.Text = string.Empty;
        }

        /// <summary>
        /// The description box is always filled from the root option, because for an action node
        /// _activeNodeRoot is its parent. An option node locks the step fields; an action node
        /// unlocks them and loads its body and step.
        /// </summary>
        private void CorrectionsAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            this.SetActiveNodes(tv.SelectedNode);

            tb_OptionDescription.Text = ((Option)_activeNodeRoot.Tag).Description;

            if (_activeNode.Parent == null)
            {
                DisableStepFields();
            }
            else
            {
                if (_activeNodeRoot.Nodes[_activeNodeIndex].Tag == null) return;

                EnableStepFields();

                Action act = _activeNodeRoot.Nodes[_activeNodeIndex].Tag as Action;
                tb_ActionBody.Text = act.PrimitiveValue;
                // Step is nullable, so an action without a step shows an empty step box.
                tb_ActionStep.Text = act.Step.ToString();
            }
        }

        /// <summary>
        /// Assigning the sorter already sorts the tree, and Sort is called again; NodeSorter only
        /// orders actions under each option. ExpandAll keeps every action visible after the
        /// rebuild.
        /// </summary>
        private void CorrectionsRefreshDisplay()
        {
            tv_Corrections.TreeViewNodeSorter = new NodeSorter();
            tv_Corrections.Sort();
            tv_Corrections.ExpandAll();
        }

        /// <summary>
        /// The parent is captured before Remove, which detaches the node and clears its Parent. The
        /// option tag is then replaced by the Option that Rollup_Actions builds from the remaining
        /// child nodes, which keeps the old option's description. The option is then selected, so
        /// the step fields no longer edit the deleted action.
        /// </summary>
        private void mi_ActionDelete_Click(object sender, EventArgs e)
        {
            TreeNode optionNode = this._selectedMenuNode.Parent;
            string description = ((Option)optionNode.Tag).Description;
            _selectedMenuNode.Remove();

            optionNode.Tag = Rollup_Actions(optionNode);
            ((Option)optionNode.Tag).Description = description;
            PopulateActions(((Option)optionNode.Tag).ActionCol, optionNode);
            CorrectionsRefreshDisplay();
            tv_Corrections.SelectedNode = optionNode;
        }

        /// <summary>
        /// Appends an empty step-0 action to the option tagged on the clicked node, then rolls the
        /// tree up into _item.Correction, so updated options stay, and rebuilds it from there.
        /// </summary>
        private void mi_AddActions_Click(object sender, EventArgs e)
        {
            var opt = (Option)_selectedMenuNode.Tag;
            AddOptionAction(ref opt, 0, string.Empty);
            _selectedMenuNode.Tag = opt;
            Rollup_Corrections();
            PopulateCorrections();
        }

        /// <summary>
        /// A new option always starts with one empty step-0 action; the item and its Correction are
        /// created on demand if absent.
        /// </summary>
        private void mi_CorrectionAdd_Click(object sender, EventArgs e)
        {
            Option opt = new Option("option");
            AddOptionAction(ref opt, 0, string.Empty);

            if (_item == null)
                _item = new Item("Item");

            if (_item.Correction == null)
                _item.Correction = new Correction("Correction");

            // The tree is rolled up first, so options updated in it stay.
            Rollup_Corrections();
            _item.Correction.OptionCol.Add(opt);
            PopulateCorrections();
        }

        private void mi_CorrectionDelete_Click(object sender, EventArgs e)
        {
            // Only top-level option nodes are deleted; after removal the option list is rebuilt
            // from the remaining root nodes and redrawn.
            if (this._selectedMenuNode.Parent != null) return;

            _selectedMenuNode.Remove();

            Rollup_Corrections();
            PopulateCorrections();
        }

        private void PopulateCorrections()
        {
            tv_Corrections.Nodes.Clear();

            // With no item or no Correction the tree stays empty.
            if (_item?.Correction == null) return;

            foreach (Option option in _item.Correction.OptionCol)
            {
                TreeNode node = new TreeNode() { Tag = option, Text = "Option: " + option.Description };
                int index = tv_Corrections.Nodes.Add(node);
                PopulateActions(option.ActionCol, tv_Corrections.Nodes[index]);
                // The option being edited stays the one that the boxes update, as if selected.
                if (_activeNodeRoot != null && _activeNodeRoot.Tag == option)
                {
                    SetActiveNodes(node);
                    DisableStepFields();
                }
            }
            CorrectionsRefreshDisplay();
        }

        private void RefreshAfterUpdate()
        {
            _activeNodeRoot.Tag = Rollup_Actions(_activeNodeRoot);
            // Rollup_Actions returns a new Option holding only the actions, so the description is
            // copied onto it from the text box here.
            UpdateDescription();
            PopulateActions(((Option)_activeNodeRoot.Tag).ActionCol, _activeNodeRoot);
            CorrectionsRefreshDisplay();
        }

        /// <summary>
        /// Returns null for an action node; otherwise a new Option whose actions are the child node
        /// tags in tree order, which after sorting is step order.
        /// </summary>
        private Option Rollup_Actions(TreeNode node)
        {
            if (node.Tag.GetType() == typeof(Action)) return null;

            Option opt = new Option("option");

            foreach (TreeNode anode in node.Nodes)
                opt.ActionCol.Add((Action)anode.Tag);

            return opt;
        }

        private void Rollup_Corrections()
        {
            // With no Correction nothing is written back, even if the tree has nodes.
            if (_item.Correction == null) return;

            _item.Correction.OptionCol.Clear();

            foreach (TreeNode node in tv_Corrections.Nodes)
                _item.Correction.OptionCol.Add((Option)node.Tag);     
        }

        private void UpdateAction()
        {
            // An empty step box counts as 0 and is written back into the box; non-numeric text
            // such as "two", or a value beyond Int32, leaves the action unchanged.
            if (string.IsNullOrEmpty(tb_ActionStep.Text))
                tb_ActionStep.Text = "0";

            int step;
            if (!int.TryParse(tb_ActionStep.Text, out step)) return;
            ((Action)_activeNodeRoot.Nodes[_activeNodeIndex].Tag).Step = step;

            ((Action)_activeNodeRoot.Nodes[_activeNodeIndex].Tag).PrimitiveValue = 
                                                                        tb_ActionBody.Text;
        }

        /// <summary>
        /// Writes the box into both the option tag and the root node's label, so they match without
        /// a redraw.
        /// </summary>
        private void UpdateDescription()
        {
            ((Option)_activeNodeRoot.Tag).Description = tb_OptionDescription.Text;
            _activeNodeRoot.Text = "Option: " + tb_OptionDescription.Text;
        }

        /// <summary>
        /// Shows or hides the four correction menu entries; each flag maps to one entry.
        /// </summary>
        private void VisibleCorrectionMenuItems(bool addCorr, bool delCorr, bool addAct, bool delAct)
        {
            mi_CorrectionAdd.Visible = addCorr;
            mi_CorrectionDelete.Visible = delCorr;
            mi_ActionAdd.Visible = addAct;
            mi_ActionDelete.Visible = delAct;
        }
        #endregion

        /// <summary>
        /// Orders sibling action nodes by step, with a missing step treated as 0; option nodes and
        /// nodes without Action tags compare as equal. For example, steps 3, 1 and 2 under one
        /// option become 1, 2, 3.
        /// </summary>
        private class NodeSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode nodeX = x as TreeNode;
                TreeNode nodeY = y as TreeNode;
                if (nodeX == null || nodeY == null)
                    return 0;

                if (nodeX.Level != 1)
                    return 0;

                Action actX = nodeX.Tag as Action;
                Action actY = nodeY.Tag as Action;
                if (actX == null || actY == null)
                    return 0;

                return actX.Step.GetValueOrDefault().CompareTo(actY.Step.GetValueOrDefault());
            }
        }
    }
}
