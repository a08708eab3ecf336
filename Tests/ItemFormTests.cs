/*
 * Drives ItemForm through its real event handlers and checks what ends up in ItemData and in the
 * tree views. The form is hosted in a shown Form, its private controls are reached by reflection,
 * and their events are fired. The constructor gives each test a fresh form with three status
 * categories and an empty Item, and Dispose releases every host Form that Host created. The
 * helpers build on each other: Tab brings a page forward, Menu right-clicks a tree and clicks an
 * item the handler made available, and SaveTest selects a node and submits the embedded TestForm.
 * Node finds nodes by root and child position, so later steps depend on the order in which earlier
 * steps added nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BuilderControls;
using ConfiguratorProfileLib;
using LiquidTechnologies.Runtime.Net40;
using Xunit;

namespace Configurator.Tests
{
    using Item = ConfiguratorProfileLib.Item;
    using Kind = ConfiguratorProfileLib.Enumerations.URLType_Type;
    using TypeA = ConfiguratorProfileLib.Enumerations.TypeA;

    /// <summary>Drives a hosted ItemForm through its own handlers and reads back ItemData.</summary>
    public class ItemFormTests : IDisposable
    {
        /// <summary>
        /// Field names of the three tree views, passed to Menu, Node and SaveTest.
        /// </summary>
        private const string Cnd = "tv_Conditions", Sig = "tv_Signatures", Cor = "tv_Corrections";
        /// <summary>
        /// Reaches both private and public instance members, because the form's controls and
        /// Control.OnMouseUp are not public.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Every Form shown by Host, kept so that Dispose can release them.
        /// </summary>
        private readonly List<Form> _hosts = new List<Form>();
        private readonly ItemForm _form;

        public ItemFormTests()
        {
            _form = new ItemForm { Dock = DockStyle.Fill };
            // GeneralTabWritesIdTextAndStatusAndShowsStatusName sets cb_ItemStatus to index 1 and
            // expects knownIssue, which is the second entry here.
            _form.Categories = new Dictionary<string, TestCategory>
            {
                { "required", new TestCategory("Required", "required") },
                { "knownIssue", new TestCategory("Known Issue", "knownIssue") },
                { "recommended", new TestCategory("Recommended", "recommended") }
            };
            _form.ItemData = new Item();
            // Showing the form creates the control handles, which the selection and click events
            // below rely on.
            Host(_form);
        }

        /// <summary>
        /// Disposing a host Form also disposes the controls added to it.
        /// </summary>
        public void Dispose() => _hosts.ForEach(f => f.Dispose());

        private void Host(Control control)
        {
            // The client area takes the control's size, and ItemForm fills it through its Dock
            // setting.
            Form host = new Form { ClientSize = control.Size };
            host.Controls.Add(control);
            host.Show();
            // Drains pending messages so that layout and handle creation finish before a test
            // touches the controls.
            Application.DoEvents();
            _hosts.Add(host);
        }

        /// <summary>
        /// GetField returns null for a name that does not exist, so a renamed control fails here
        /// with a NullReferenceException rather than passing silently.
        /// </summary>
        private static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        /// <summary>
        /// A property, so each use calls the ItemData getter again instead of holding on to one
        /// Item.
        /// </summary>
        private Item Data => _form.ItemData;

        private T F<T>(string name) => Get<T>(_form, name);

        // A button only clicks when its tab is in front.
        private void Tab(string page)
        {
            // The page is found through its own field, so a change in tab order does not break the
            // lookup.
            F<TabControl>("tabControl2").SelectedTab = F<TabPage>(page);
            Application.DoEvents();
        }

        // Raises a right-button MouseUp at the centre of the bounds (or at empty space), then
        // closes the menu that the handler opened.
        private void RightClick(Control control, Rectangle? at = null)
        {
            // For bounds X=10, Y=20, Width=100, Height=16 the point is (60, 28). With no bounds
            // the point is halfway across and 10 pixels above the bottom edge.
            Point p = at.HasValue
                          ? new Point(at.Value.X + at.Value.Width / 2, at.Value.Y + at.Value.Height / 2)
                          : new Point(control.ClientSize.Width / 2, control.ClientSize.Height - 10);
            // Invoking the protected OnMouseUp runs the form's MouseUp handlers as a right click
            // with one click and no wheel delta, so no menu has to be shown on screen.
            typeof(Control).GetMethod("OnMouseUp", Any)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0) });
            // Each ContextMenuStrip field on the form is closed so that no menu stays open between
            // steps. Menu then reads Available, which keeps the handler's choice after the strip
            // closes, unlike Visible.
            foreach (FieldInfo fi in typeof(ItemForm).GetFields(Any).Where(f => f.FieldType == typeof(ContextMenuStrip)))
            {
                ((ContextMenuStrip)fi.GetValue(_form)).Close();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// A null node right-clicks the tree's empty space, which is where the add menus for new
        /// roots are offered.
        /// </summary>
        private void Menu(string tree, TreeNode node, string item)
        {
            RightClick(F<TreeView>(tree), node?.Bounds);
            // Mono clicks hidden items too, so check the handler offered this one.
            Assert.True(F<ToolStripMenuItem>(item).Available, item);
            // PerformClick runs the item's Click handler without the menu being opened.
            F<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>
        /// Finds the button by field name on any owner: the form itself, or an embedded TestForm or
        /// LinkForm.
        /// </summary>
        private static void Click(object owner, string button) => Get<Button>(owner, button).PerformClick();

        /// <summary>
        /// Selecting the node first loads that test into the TestForm. The fields are then filled
        /// and button1 pressed, so the save goes to whatever test the selection points at. The type
        /// is entered as its number in tb_TestType.
        /// </summary>
        private void SaveTest(string tree, TreeNode node, string testForm, int type, string check, bool negate)
        {
            F<TreeView>(tree).SelectedNode = node;
            TestForm form = F<TestForm>(testForm);
            Get<TextBox>(form, "tb_TestType").Text = type.ToString();
            Get<TextBox>(form, "tb_TestCheck").Text = check;
            Get<CheckBox>(form, "cb_TypeNegate").Checked = negate;
            Click(form, "button1");
        }

        /// <summary>
        /// A child of -1 returns the root itself, so Node(Cnd, 0, 1) is the second child of the
        /// first root. An index outside the tree throws ArgumentOutOfRangeException.
        /// </summary>
        private TreeNode Node(string tree, int root, int child = -1)
        {
            TreeNode node = F<TreeView>(tree).Nodes[root];
            return child < 0 ? node : node.Nodes[child];
        }

        [Fact]
        public void GeneralTabWritesIdTextAndStatusAndShowsStatusName()
        {
            // The new id must be exactly 32 uppercase hex digits. No save button is pressed, so
            // the text boxes and the combo write into ItemData as they change.
            Click(_form, "btn_ItemNewId");
            F<TextBox>("tb_ItemName").Text = "Spooler";
            F<TextBox>("tb_ItemDescription").Text = "Print spooler";
            F<TextBox>("tb_ItemInstalledBy").Text = "Setup";
            F<ComboBox>("cb_ItemStatus").SelectedIndex = 1;

            Item item = Data;
            Assert.Matches(new Regex("^[0-9A-F]{32}$"), item.Id);
            Assert.Equal("Spooler", item.Name.Text);
            Assert.Equal("Print spooler", item.Description.Text);
            Assert.Equal("Setup", item.InstalledBy.Text);
            // ItemData stores the category key, not the label "Known Issue", and the key also
            // appears in the XML.
            Assert.Equal("knownIssue", item.Status);
            Assert.Contains("Status=\"knownIssue\"", item.ToXml());

            // Loading goes the other way: a Status key shows that category's label in the combo.
            _form.ItemData = new Item { Status = "recommended" };
            Assert.Equal("Recommended", F<ComboBox>("cb_ItemStatus").Text);
        }

        [Fact]
        public void ClearEmptiesTheItemAndEveryTab()
        {
            F<TextBox>("tb_ItemName").Text = "Spooler";
            Tab("tp_ItemConditions");
            // Adds a condition so that Clear has something to empty in both the tree and ItemData.
            Menu(Cnd, null, "mi_AddCondition");

            _form.Clear();

            Assert.Empty(F<TreeView>(Cnd).Nodes);
            // After Clear, Name is an element with empty text rather than null.
            Assert.Equal(string.Empty, Data.Name.Text);
            Assert.Empty(Data.ConditionCol);
        }

        [Fact]
        public void LinksAreAddedLoadedSavedAndDeleted()
        {
            Tab("tp_ItemLinks");
            ListView list = F<ListView>("lv_ItemLinks");
            LinkForm linkForm = F<LinkForm>("linkForm1");
            Click(linkForm, "btn_AddDocumentLink");
            // Right-clicking blank space offers mi_AddLink, which creates an HTTP link with
            // placeholder description text.
            RightClick(list);
            F<ToolStripMenuItem>("mi_AddLink").PerformClick();
            URLType added = Data.Links.URLCol.Single();
            Assert.Equal(Kind.HTTP, added.Type);
            Assert.Equal("New Link Description", added.Description);

            // Selecting the row loads that link into the LinkForm. Pressing btn_AddDocumentLink
            // then saves over the same link, so the collection still holds exactly one.
            list.Items[0].Selected = true;
            Assert.Equal("New Link Description", Get<TextBox>(linkForm, "tb_DocumentDescript").Text);
            Get<TextBox>(linkForm, "tb_DocumentDescript").Text = "Manual";
            Get<TextBox>(linkForm, "tb_DocumentUrl").Text = @"\\server\manual.pdf";
            // The type is chosen by the combo's text, and FILE comes back as Kind.FILE.
            Get<ComboBox>(linkForm, "cb_DocumentList").Text = "FILE";
            Click(linkForm, "btn_AddDocumentLink");
            URLType saved = Data.Links.URLCol.Single();
            Assert.Equal(Kind.FILE, saved.Type);
            Assert.Equal("Manual", saved.Description);
            Assert.Equal(@"\\server\manual.pdf", saved.PrimitiveValue);

            // Save after deleting the selected link neither overwrites the link that moves into
            // its row nor, once no link is left, throws.
            RightClick(list);
            F<ToolStripMenuItem>("mi_AddLink").PerformClick();
            // With two links, left is the number of placeholder links expected after each delete
            // and save. First pass: the Manual link in row 0 is deleted and the placeholder moves
            // up, still counted as 1. Second pass: the placeholder is removed and Links becomes
            // null.
            for (int left = 1; left >= 0; left--)
            {
                list.Items[0].Selected = true;
                RightClick(list, list.Items[0].Bounds);
                F<ToolStripMenuItem>("mi_DeleteLink").PerformClick();
                Click(linkForm, "btn_AddDocumentLink");
                // The null-conditional and ?? turn a removed Links into a count of 0 instead of a
                // NullReferenceException.
                Assert.Equal(left, Data.Links?.URLCol.Count(l => l.Description == "New Link Description") ?? 0);
            }
            Assert.Null(Data.Links);
        }

        [Fact]
        public void ConditionsAndTheirTestsAreAddedEditedLabelledAndDeleted()
        {
            Tab("tp_ItemConditions");
            // A new condition starts with one test, Node(Cnd, 0, 0). Pressing button1 with nothing
            // selected must not change it.
            Menu(Cnd, null, "mi_AddCondition");
            Click(F<TestForm>("testForm1"), "button1");
            Menu(Cnd, Node(Cnd, 0), "mi_AddConditionTest");
            // Type 2 with negate becomes TypeA.n2 with Negate true on the first test.
            SaveTest(Cnd, Node(Cnd, 0, 0), "testForm1", 2, @"C:\x.exe", true);

            TestA test = Data.ConditionCol.Single().TestCol[0];
            Assert.Equal(TypeA.n2, test.Type);
            Assert.Equal(@"C:\x.exe", test.Check);
            Assert.True(test.Negate);
            Assert.Equal(2, Data.ConditionCol[0].TestCol.Count);
            // Right-clicking a test node also offers mi_AddConditionTest, which appends a third
            // test to the same condition.
            Menu(Cnd, Node(Cnd, 0, 1), "mi_AddConditionTest");
            Assert.Equal(3, Data.ConditionCol[0].TestCol.Count);
            // A negated test is drawn with a dark red background and white text, and tests after
            // the first are labelled with an AND prefix.
            Assert.Equal(Color.DarkRed, Node(Cnd, 0, 0).BackColor);
            Assert.Equal(Color.White, Node(Cnd, 0, 0).ForeColor);
            Assert.StartsWith("AND Test: ", Node(Cnd, 0, 1).Text);
            F<TreeView>(Cnd).SelectedNode = Node(Cnd, 0, 1);
            // Moving the selection away and back reloads the first test into testForm1 from the
            // saved data.
            F<TreeView>(Cnd).SelectedNode = Node(Cnd, 0, 0);
            Assert.Equal(@"C:\x.exe", Get<TextBox>(F<TestForm>("testForm1"), "tb_TestCheck").Text);
            Assert.True(Get<CheckBox>(F<TestForm>("testForm1"), "cb_TypeNegate").Checked);

            // A save after the tree is redrawn still reaches the selected test.
            Get<TextBox>(F<TestForm>("testForm1"), "tb_TestCheck").Text = "kept";
            Menu(Cnd, null, "mi_AddCondition");
            Click(F<TestForm>("testForm1"), "button1");
            // The second condition is appended after the first, so the first keeps its test. Only
            // later roots get the OR prefix.
            Assert.Equal("kept", Data.ConditionCol[0].TestCol[0].Check);
            Assert.Equal("Condition", Node(Cnd, 0).Text);
            Assert.Equal("OR Condition", Node(Cnd, 1).Text);

            // A save after the selected test is deleted writes nowhere.
            Menu(Cnd, Node(Cnd, 0, 2), "mi_DeleteConditionTest");
            Click(F<TestForm>("testForm1"), "button1");
            // Test index 2 is gone and the remaining two are unchanged: the second still has an
            // empty Check.
            Assert.Equal(new[] { "kept", "" }, Data.ConditionCol[0].TestCol.Select(t => t.Check).ToArray());
            Menu(Cnd, Node(Cnd, 0), "mi_DeleteCondition");
            Assert.Single(Data.ConditionCol);
            // Deleting the first condition leaves the later one. Its untouched test has Negate
            // null, not false.
            Assert.Null(Data.ConditionCol[0].TestCol[0].Negate);
        }

        [Fact]
        public void SignaturesAndTheirTestsAreAddedEditedAndDeleted()
        {
            Tab("tp_ItemSignatures");
            // A new signature starts with one test. Adding another creates index 1, which SaveTest
            // fills with type 7.
            Menu(Sig, null, "addSignatureToolStripMenuItem");
            Click(F<TestForm>("testForm2"), "button1");
            Menu(Sig, Node(Sig, 0), "addTestToolStripMenuItem");
            SaveTest(Sig, Node(Sig, 0, 1), "testForm2", 7, "spooler", false);
            TestA test = Data.SignatureCol[0].TestCol[1];
            Assert.Equal(TypeA.n7, test.Type);
            Assert.Equal("spooler", test.Check);

            // Deleting test 0 leaves only the saved test.
            Menu(Sig, Node(Sig, 0, 0), "deleteTestToolStripMenuItem");
            Assert.Equal("spooler", Data.SignatureCol[0].TestCol.Single().Check);
            Menu(Sig, Node(Sig, 0), "deleteSignatureToolStripMenuItem");
            Assert.Empty(Data.SignatureCol);

            // A save after the tree is redrawn still reaches the selected test, and after the
            // selected test is deleted writes nowhere.
            Menu(Sig, null, "addSignatureToolStripMenuItem");
            SaveTest(Sig, Node(Sig, 0, 0), "testForm2", 6, "first", false);
            Get<TextBox>(F<TestForm>("testForm2"), "tb_TestCheck").Text = "kept";
            // Adding a second signature redraws the tree while "kept" is still pending in the
            // form.
            Menu(Sig, null, "addSignatureToolStripMenuItem");
            Click(F<TestForm>("testForm2"), "button1");
            Assert.Equal("kept", Data.SignatureCol[0].TestCol.Single().Check);
            Menu(Sig, Node(Sig, 0), "addTestToolStripMenuItem");
            // The added test is deleted before the save, so the save must neither change the
            // remaining test nor add one back.
            Menu(Sig, Node(Sig, 0, 1), "deleteTestToolStripMenuItem");
            Click(F<TestForm>("testForm2"), "button1");
            Assert.Equal("kept", Data.SignatureCol[0].TestCol.Single().Check);
        }

        [Fact]
        public void CorrectionsAndActionsAreAddedUpdatedSortedAndDeleted()
        {
            Tab("tp_ItemCorrections");
            // Update Description before any option exists must not create one, because the add
            // below expects exactly one option.
            Click(_form, "btn_UpdateDescription");
            Menu(Cor, null, "mi_CorrectionAdd");
            Option option = Data.Correction.OptionCol.Single();
            // A new option comes with one action at step 0.
            Assert.Equal(0, option.ActionCol.Single().Step);
            Menu(Cor, Node(Cor, 0), "mi_ActionAdd");
            Assert.Equal(2, Data.Correction.OptionCol[0].ActionCol.Count);

            F<TreeView>(Cor).SelectedNode = Node(Cor, 0, 0);
            // A non-numeric step leaves both steps at 0 instead of throwing.
            F<TextBox>("tb_ActionStep").Text = "two";
            Click(_form, "btn_UpdateAction");
            Assert.Equal(new int?[] { 0, 0 }, Data.Correction.OptionCol[0].ActionCol.Select(a => a.Step).ToArray());
            F<TextBox>("tb_ActionStep").Text = "5";
            F<TextBox>("tb_ActionBody").Text = "Restart the spooler";
            Click(_form, "btn_UpdateAction");
            // The tree is sorted by step; ItemData keeps the order rolled up before the sort.
            Assert.Equal(new[] { "STEP 0 : ", "STEP 5 : Restart the spooler" },
                         Node(Cor, 0).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            var actions = Data.Correction.OptionCol[0].ActionCol;
            Assert.Equal(new int?[] { 0, 5 }, actions.Select(a => a.Step).OrderBy(s => s).ToArray());
            // Steps are compared after sorting, so the body is found by its step rather than by
            // its position.
            Assert.Equal("Restart the spooler", actions.Single(a => a.Step == 5).PrimitiveValue);

            F<TextBox>("tb_OptionDescription").Text = "Fix spooler";
            Click(_form, "btn_UpdateDescription");
            Assert.Equal("Fix spooler", Data.Correction.OptionCol[0].Description);

            // The tree is sorted, so node 0 is the step 0 action, and deleting it leaves the step
            // 5 action.
            Menu(Cor, Node(Cor, 0, 0), "mi_ActionDelete");
            Assert.Equal(5, Data.Correction.OptionCol[0].ActionCol.Single().Step);
            Menu(Cor, Node(Cor, 0), "mi_CorrectionDelete");
            Assert.Empty(Data.Correction.OptionCol);

            // After the tree is redrawn, updates still reach the option; after its last action is
            // deleted, Update Action no longer edits that action.
            Menu(Cor, null, "mi_CorrectionAdd");
            Menu(Cor, Node(Cor, 0), "mi_ActionAdd");
            F<TextBox>("tb_OptionDescription").Text = "Fixed";
            Click(_form, "btn_UpdateDescription");
            // An option node is labelled "Option: " followed by its description.
            Assert.Equal("Option: Fixed", Node(Cor, 0).Text);
            Menu(Cor, Node(Cor, 0, 1), "mi_ActionDelete");
            // The selected action is already deleted, so Update Action must change neither the
            // description nor the action list.
            Click(_form, "btn_UpdateAction");
            Assert.Equal("Fixed", Data.Correction.OptionCol.Single().Description);
            Assert.Single(Data.Correction.OptionCol[0].ActionCol);
        }

        [Fact]
        public void TestFormAndLinkFormRoundTripTheirData()
        {
            // Standalone forms, each given its own host so their controls have handles.
            TestForm testForm = new TestForm();
            LinkForm linkForm = new LinkForm();
            Host(testForm);
            Host(linkForm);
            var value = new Element("value") { Text = "v" };
            testForm.SetFromTest(new TestA { Type = TypeA.n5, Check = "c", Data = "d", Value = value, Negate = true });
            TestA back = testForm.TestFromForm();
            Assert.Equal(TypeA.n5, back.Type);
            Assert.Equal(new[] { "c", "d", "v" }, new[] { back.Check, back.Data, back.Value.Text });
            Assert.True(back.Negate);
            // Print lays out type, data, check, value and negate in this fixed order and spacing.
            Assert.Equal("TYPE: 5   DATA: d   CHECK: c  VALUE: v  NEGATE: True", testForm.Print());
            testForm.SetFromTest(new TestA { Type = TypeA.n5, Negate = false });
            TestA withoutValue = testForm.TestFromForm();
            // Negate false reads back as null, and a test with no Value reads back with a null
            // Value.
            Assert.Null(withoutValue.Negate);
            Assert.Null(withoutValue.Value);

            URLType original = new URLType { Description = "old", PrimitiveValue = "http://a", Type = Kind.HTTP };
            linkForm.LinkData = original;
            Assert.Equal("http://a", Get<TextBox>(linkForm, "tb_DocumentUrl").Text);
            Get<TextBox>(linkForm, "tb_DocumentDescript").Text = "new";
            Get<ComboBox>(linkForm, "cb_DocumentList").Text = "INTRANET";
            int saves = 0;
            linkForm.LinkControlSave += (s, e) => saves++;
            // The save raises LinkControlSave once and replaces LinkData with a new URLType,
            // leaving the original object's fields unchanged.
            Click(linkForm, "btn_AddDocumentLink");
            Assert.Equal(1, saves);
            Assert.NotSame(original, linkForm.LinkData);
            Assert.Equal("old", original.Description);
            Assert.Equal(new[] { "new", "http://a" }, new[] { linkForm.LinkData.Description, linkForm.LinkData.PrimitiveValue });
            Assert.Equal(Kind.INTRANET, linkForm.LinkData.Type);
        }

        [Fact]
        public void RegressionSavedEditsSurviveLaterAdds()
        {
            Tab("tp_ItemConditions");
            Menu(Cnd, null, "mi_AddCondition");
            // Saves an edit to the first condition's test, then adds a second condition. The edit
            // must still be in ItemData afterwards.
            SaveTest(Cnd, Node(Cnd, 0, 0), "testForm1", 3, "edited", false);
            Menu(Cnd, null, "mi_AddCondition");
            Assert.Equal(2, Data.ConditionCol.Count);
            Assert.Equal("edited", Data.ConditionCol[0].TestCol[0].Check);

            SaveTest(Cnd, Node(Cnd, 1, 0), "testForm1", 3, "second", false);
            // The right-click selects the second condition, and AddTestToSelected adds a type 4
            // test under it.
            RightClick(F<TreeView>(Cnd), Node(Cnd, 1).Bounds);
            _form.AddTestToSelected(4);
            Assert.Contains("Test: 4", Node(Cnd, 1, 1).Text);
            TestA[] tests = Data.ConditionCol[1].TestCol.ToArray();
            // TypeAToString gives the bare type number, so the types compare as "3" and "4".
            Assert.Equal(new[] { "3", "4" }, tests.Select(t => Enumerations.TypeAToString(t.Type)).ToArray());
            Assert.Equal("second", tests[0].Check);

            Tab("tp_ItemSignatures");
            Menu(Sig, null, "addSignatureToolStripMenuItem");
            SaveTest(Sig, Node(Sig, 0, 0), "testForm2", 6, "sig edited", false);
            Menu(Sig, null, "addSignatureToolStripMenuItem");
            Assert.Equal(2, Data.SignatureCol.Count);
            Assert.Equal("sig edited", Data.SignatureCol[0].TestCol[0].Check);

            Tab("tp_ItemCorrections");
            Menu(Cor, null, "mi_CorrectionAdd");
            F<TreeView>(Cor).SelectedNode = Node(Cor, 0, 0);
            F<TextBox>("tb_ActionStep").Text = "2";
            F<TextBox>("tb_ActionBody").Text = "Reboot";
            // The action is updated to step 2 before a second action is added. It must keep its
            // body and step, and the new action gets step 0.
            Click(_form, "btn_UpdateAction");
            Menu(Cor, Node(Cor, 0), "mi_ActionAdd");
            var actions = Data.Correction.OptionCol[0].ActionCol;
            Assert.Equal(new int?[] { 0, 2 }, actions.Select(a => a.Step).OrderBy(s => s).ToArray());
            Assert.Contains(actions, a => a.PrimitiveValue == "Reboot" && a.Step == 2);
        }

        [Fact]
        public void RegressionDeleteActionKeepsOptionDescription()
        {
            Tab("tp_ItemCorrections");
            TreeView tree = F<TreeView>(Cor);
            Menu(Cor, null, "mi_CorrectionAdd");
            Menu(Cor, Node(Cor, 0), "mi_ActionAdd");
            // The option node is selected so that the description box edits that option.
            tree.SelectedNode = Node(Cor, 0);
            F<TextBox>("tb_OptionDescription").Text = "Fix spooler";
            Click(_form, "btn_UpdateDescription");

            Menu(Cor, Node(Cor, 0, 1), "mi_ActionDelete");
            Assert.Equal("Fix spooler", Data.Correction.OptionCol.Single().Description);
            Assert.Single(Data.Correction.OptionCol[0].ActionCol);

            // Blanking the box while an action is selected and then selecting the option again
            // reloads the saved description. The box shows ItemData, not the leftover text.
            tree.SelectedNode = Node(Cor, 0, 0);
            F<TextBox>("tb_OptionDescription").Text = string.Empty;
            tree.SelectedNode = Node(Cor, 0);
            Assert.Equal("Fix spooler", F<TextBox>("tb_OptionDescription").Text);
        }
    }
}
