namespace BuilderControls
{
    partial class ItemForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tp_ItemGeneral = new System.Windows.Forms.TabPage();
            this.lbl_ItemInstalledBy = new System.Windows.Forms.Label();
            this.tb_ItemInstalledBy = new System.Windows.Forms.TextBox();
            this.lbl_ItemDescription = new System.Windows.Forms.Label();
            this.tb_ItemDescription = new System.Windows.Forms.TextBox();
            this.lbl_ItemName = new System.Windows.Forms.Label();
            this.tb_ItemName = new System.Windows.Forms.TextBox();
            this.cb_ItemStatus = new System.Windows.Forms.ComboBox();
            this.lbl_ItemStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_ItemNewId = new System.Windows.Forms.Button();
            this.lbl_ItemId = new System.Windows.Forms.Label();
            this.tb_ItemId = new System.Windows.Forms.TextBox();
            this.tp_ItemLinks = new System.Windows.Forms.TabPage();
            this.lv_ItemLinks = new System.Windows.Forms.ListView();
            this.linkForm1 = new BuilderControls.LinkForm();
            this.tp_ItemConditions = new System.Windows.Forms.TabPage();
            this.testForm1 = new BuilderControls.TestForm();
            this.tv_Conditions = new System.Windows.Forms.TreeView();
            this.tp_ItemSignatures = new System.Windows.Forms.TabPage();
            this.testForm2 = new BuilderControls.TestForm();
            this.tv_Signatures = new System.Windows.Forms.TreeView();
            this.tp_ItemCorrections = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_UpdateAction = new System.Windows.Forms.Button();
            this.tb_ActionStep = new System.Windows.Forms.TextBox();
            this.btn_UpdateDescription = new System.Windows.Forms.Button();
            this.tb_ActionBody = new System.Windows.Forms.TextBox();
            this.tb_OptionDescription = new System.Windows.Forms.TextBox();
            this.tv_Corrections = new System.Windows.Forms.TreeView();
            this.cmenu_SignatureMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addSignatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSignatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenu_Conditions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_AddCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_AddConditionTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_DeleteCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_DeleteConditionTest = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenu_Links = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_AddLink = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_DeleteLink = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenu_Corrections = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_CorrectionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_CorrectionDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_ActionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_ActionDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2.SuspendLayout();
            this.tp_ItemGeneral.SuspendLayout();
            this.tp_ItemLinks.SuspendLayout();
            this.tp_ItemConditions.SuspendLayout();
            this.tp_ItemSignatures.SuspendLayout();
            this.tp_ItemCorrections.SuspendLayout();
            this.cmenu_SignatureMenu.SuspendLayout();
            this.cmenu_Conditions.SuspendLayout();
            this.cmenu_Links.SuspendLayout();
            this.cmenu_Corrections.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tp_ItemGeneral);
            this.tabControl2.Controls.Add(this.tp_ItemLinks);
            this.tabControl2.Controls.Add(this.tp_ItemConditions);
            this.tabControl2.Controls.Add(this.tp_ItemSignatures);
            this.tabControl2.Controls.Add(this.tp_ItemCorrections);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(511, 543);
            this.tabControl2.TabIndex = 1;
            // 
            // tp_ItemGeneral
            // 
            this.tp_ItemGeneral.Controls.Add(this.lbl_ItemInstalledBy);
            this.tp_ItemGeneral.Controls.Add(this.tb_ItemInstalledBy);
            this.tp_ItemGeneral.Controls.Add(this.lbl_ItemDescription);
            this.tp_ItemGeneral.Controls.Add(this.tb_ItemDescription);
            this.tp_ItemGeneral.Controls.Add(this.lbl_ItemName);
            this.tp_ItemGeneral.Controls.Add(this.tb_ItemName);
            this.tp_ItemGeneral.Controls.Add(this.cb_ItemStatus);
            this.tp_ItemGeneral.Controls.Add(this.lbl_ItemStatus);
            this.tp_ItemGeneral.Controls.Add(this.label4);
            this.tp_ItemGeneral.Controls.Add(this.btn_ItemNewId);
            this.tp_ItemGeneral.Controls.Add(this.lbl_ItemId);
            this.tp_ItemGeneral.Controls.Add(this.tb_ItemId);
            this.tp_ItemGeneral.Location = new System.Drawing.Point(4, 22);
            this.tp_ItemGeneral.Name = "tp_ItemGeneral";
            this.tp_ItemGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tp_ItemGeneral.Size = new System.Drawing.Size(503, 517);
            this.tp_ItemGeneral.TabIndex = 0;
            this.tp_ItemGeneral.Text = "General";
            this.tp_ItemGeneral.UseVisualStyleBackColor = true;
            // 
            // lbl_ItemInstalledBy
            // 
            this.lbl_ItemInstalledBy.AutoSize = true;
            this.lbl_ItemInstalledBy.Location = new System.Drawing.Point(4, 123);
            this.lbl_ItemInstalledBy.Name = "lbl_ItemInstalledBy";
            this.lbl_ItemInstalledBy.Size = new System.Drawing.Size(64, 13);
            this.lbl_ItemInstalledBy.TabIndex = 34;
            this.lbl_ItemInstalledBy.Text = "Installed By:";
            this.lbl_ItemInstalledBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ItemInstalledBy
            // 
            this.tb_ItemInstalledBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ItemInstalledBy.Location = new System.Drawing.Point(73, 120);
            this.tb_ItemInstalledBy.Name = "tb_ItemInstalledBy";
            this.tb_ItemInstalledBy.Size = new System.Drawing.Size(424, 20);
            this.tb_ItemInstalledBy.TabIndex = 33;
            // 
            // lbl_ItemDescription
            // 
            this.lbl_ItemDescription.AutoSize = true;
            this.lbl_ItemDescription.Location = new System.Drawing.Point(4, 149);
            this.lbl_ItemDescription.Name = "lbl_ItemDescription";
            this.lbl_ItemDescription.Size = new System.Drawing.Size(63, 13);
            this.lbl_ItemDescription.TabIndex = 32;
            this.lbl_ItemDescription.Text = "Description:";
            this.lbl_ItemDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ItemDescription
            // 
            this.tb_ItemDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ItemDescription.Location = new System.Drawing.Point(73, 146);
            this.tb_ItemDescription.Multiline = true;
            this.tb_ItemDescription.Name = "tb_ItemDescription";
            this.tb_ItemDescription.Size = new System.Drawing.Size(424, 129);
            this.tb_ItemDescription.TabIndex = 31;
            // 
            // lbl_ItemName
            // 
            this.lbl_ItemName.AutoSize = true;
            this.lbl_ItemName.Location = new System.Drawing.Point(29, 97);
            this.lbl_ItemName.Name = "lbl_ItemName";
            this.lbl_ItemName.Size = new System.Drawing.Size(38, 13);
            this.lbl_ItemName.TabIndex = 30;
            this.lbl_ItemName.Text = "Name:";
            this.lbl_ItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ItemName
            // 
            this.tb_ItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ItemName.Location = new System.Drawing.Point(73, 94);
            this.tb_ItemName.Name = "tb_ItemName";
            this.tb_ItemName.Size = new System.Drawing.Size(424, 20);
            this.tb_ItemName.TabIndex = 29;
            // 
            // cb_ItemStatus
            // 
            this.cb_ItemStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_ItemStatus.FormattingEnabled = true;
            this.cb_ItemStatus.Items.AddRange(new object[] {
            "required",
            "knownIssue",
            "recommended"});
            this.cb_ItemStatus.Location = new System.Drawing.Point(73, 67);
            this.cb_ItemStatus.Name = "cb_ItemStatus";
            this.cb_ItemStatus.Size = new System.Drawing.Size(424, 21);
            this.cb_ItemStatus.TabIndex = 28;
            // 
            // lbl_ItemStatus
            // 
            this.lbl_ItemStatus.AutoSize = true;
            this.lbl_ItemStatus.Location = new System.Drawing.Point(27, 70);
            this.lbl_ItemStatus.Name = "lbl_ItemStatus";
            this.lbl_ItemStatus.Size = new System.Drawing.Size(40, 13);
            this.lbl_ItemStatus.TabIndex = 27;
            this.lbl_ItemStatus.Text = "Status:";
            this.lbl_ItemStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(35, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(211, 20);
            this.label4.TabIndex = 26;
            this.label4.Text = "General Item Information";
            // 
            // btn_ItemNewId
            // 
            this.btn_ItemNewId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ItemNewId.Location = new System.Drawing.Point(455, 37);
            this.btn_ItemNewId.Name = "btn_ItemNewId";
            this.btn_ItemNewId.Size = new System.Drawing.Size(42, 23);
            this.btn_ItemNewId.TabIndex = 25;
            this.btn_ItemNewId.Text = "new";
            this.btn_ItemNewId.UseVisualStyleBackColor = true;
            this.btn_ItemNewId.Click += new System.EventHandler(this.btn_ItemNewId_Click);
            // 
            // lbl_ItemId
            // 
            this.lbl_ItemId.AutoSize = true;
            this.lbl_ItemId.Location = new System.Drawing.Point(46, 41);
            this.lbl_ItemId.Name = "lbl_ItemId";
            this.lbl_ItemId.Size = new System.Drawing.Size(21, 13);
            this.lbl_ItemId.TabIndex = 24;
            this.lbl_ItemId.Text = "ID:";
            this.lbl_ItemId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ItemId
            // 
            this.tb_ItemId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ItemId.Location = new System.Drawing.Point(73, 38);
            this.tb_ItemId.Name = "tb_ItemId";
            this.tb_ItemId.Size = new System.Drawing.Size(376, 20);
            this.tb_ItemId.TabIndex = 23;
            // 
            // tp_ItemLinks
            // 
            this.tp_ItemLinks.Controls.Add(this.lv_ItemLinks);
            this.tp_ItemLinks.Controls.Add(this.linkForm1);
            this.tp_ItemLinks.Location = new System.Drawing.Point(4, 22);
            this.tp_ItemLinks.Name = "tp_ItemLinks";
            this.tp_ItemLinks.Padding = new System.Windows.Forms.Padding(3);
            this.tp_ItemLinks.Size = new System.Drawing.Size(503, 517);
            this.tp_ItemLinks.TabIndex = 1;
            this.tp_ItemLinks.Text = "Links";
            this.tp_ItemLinks.UseVisualStyleBackColor = true;
            // 
            // lv_ItemLinks
            // 
            this.lv_ItemLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_ItemLinks.FullRowSelect = true;
            this.lv_ItemLinks.GridLines = true;
            this.lv_ItemLinks.LabelWrap = false;
            this.lv_ItemLinks.Location = new System.Drawing.Point(0, 0);
            this.lv_ItemLinks.MultiSelect = false;
            this.lv_ItemLinks.Name = "lv_ItemLinks";
            this.lv_ItemLinks.Size = new System.Drawing.Size(503, 404);
            this.lv_ItemLinks.TabIndex = 41;
            this.lv_ItemLinks.UseCompatibleStateImageBehavior = false;
            this.lv_ItemLinks.SelectedIndexChanged += new System.EventHandler(this.lv_Link_SelectedIndexChanged);
            this.lv_ItemLinks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmenu_Links_MouseUp);
            // 
            // linkForm1
            // 
            this.linkForm1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkForm1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linkForm1.LinkData = null;
            this.linkForm1.Location = new System.Drawing.Point(0, 410);
            this.linkForm1.Name = "linkForm1";
            this.linkForm1.Size = new System.Drawing.Size(503, 107);
            this.linkForm1.TabIndex = 40;
            // 
            // tp_ItemConditions
            // 
            this.tp_ItemConditions.Controls.Add(this.testForm1);
            this.tp_ItemConditions.Controls.Add(this.tv_Conditions);
            this.tp_ItemConditions.Location = new System.Drawing.Point(4, 22);
            this.tp_ItemConditions.Name = "tp_ItemConditions";
            this.tp_ItemConditions.Size = new System.Drawing.Size(503, 517);
            this.tp_ItemConditions.TabIndex = 2;
            this.tp_ItemConditions.Text = "Conditions";
            this.tp_ItemConditions.UseVisualStyleBackColor = true;
            // 
            // testForm1
            // 
            this.testForm1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.testForm1.Location = new System.Drawing.Point(0, 412);
            this.testForm1.Name = "testForm1";
            this.testForm1.Size = new System.Drawing.Size(503, 102);
            this.testForm1.TabIndex = 1;
            this.testForm1.TestCheck = "";
            this.testForm1.TestData = "";
            this.testForm1.TestNegate = false;
            this.testForm1.TestType = 0;
            this.testForm1.TestValue = "";
            // 
            // tv_Conditions
            // 
            this.tv_Conditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_Conditions.Location = new System.Drawing.Point(0, 0);
            this.tv_Conditions.Name = "tv_Conditions";
            this.tv_Conditions.Size = new System.Drawing.Size(503, 406);
            this.tv_Conditions.TabIndex = 0;
            this.tv_Conditions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ConditionAfterSelect);
            this.tv_Conditions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmenu_Conditions_MouseUp);
            // 
            // tp_ItemSignatures
            // 
            this.tp_ItemSignatures.Controls.Add(this.testForm2);
            this.tp_ItemSignatures.Controls.Add(this.tv_Signatures);
            this.tp_ItemSignatures.Location = new System.Drawing.Point(4, 22);
            this.tp_ItemSignatures.Name = "tp_ItemSignatures";
            this.tp_ItemSignatures.Size = new System.Drawing.Size(503, 517);
            this.tp_ItemSignatures.TabIndex = 3;
            this.tp_ItemSignatures.Text = "Signatures";
            this.tp_ItemSignatures.UseVisualStyleBackColor = true;
            // 
            // testForm2
            // 
            this.testForm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.testForm2.Location = new System.Drawing.Point(0, 412);
            this.testForm2.Name = "testForm2";
            this.testForm2.Size = new System.Drawing.Size(503, 102);
            this.testForm2.TabIndex = 1;
            this.testForm2.TestCheck = "";
            this.testForm2.TestData = "";
            this.testForm2.TestNegate = false;
            this.testForm2.TestType = 0;
            this.testForm2.TestValue = "";
            // 
            // tv_Signatures
            // 
            this.tv_Signatures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_Signatures.Location = new System.Drawing.Point(0, 0);
            this.tv_Signatures.Name = "tv_Signatures";
            this.tv_Signatures.Size = new System.Drawing.Size(503, 406);
            this.tv_Signatures.TabIndex = 0;
            this.tv_Signatures.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SignatureAfterSelect);
            this.tv_Signatures.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmenu_Signatures_MouseUp);
            // 
            // tp_ItemCorrections
            // 
            this.tp_ItemCorrections.Controls.Add(this.label3);
            this.tp_ItemCorrections.Controls.Add(this.label2);
            this.tp_ItemCorrections.Controls.Add(this.label1);
            this.tp_ItemCorrections.Controls.Add(this.btn_UpdateAction);
            this.tp_ItemCorrections.Controls.Add(this.tb_ActionStep);
            this.tp_ItemCorrections.Controls.Add(this.btn_UpdateDescription);
            this.tp_ItemCorrections.Controls.Add(this.tb_ActionBody);
            this.tp_ItemCorrections.Controls.Add(this.tb_OptionDescription);
            this.tp_ItemCorrections.Controls.Add(this.tv_Corrections);
            this.tp_ItemCorrections.Location = new System.Drawing.Point(4, 22);
            this.tp_ItemCorrections.Name = "tp_ItemCorrections";
            this.tp_ItemCorrections.Size = new System.Drawing.Size(503, 517);
            this.tp_ItemCorrections.TabIndex = 4;
            this.tp_ItemCorrections.Text = "Corrections";
            this.tp_ItemCorrections.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 455);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Step:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 398);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Action Body:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Description:";
            // 
            // btn_UpdateAction
            // 
            this.btn_UpdateAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_UpdateAction.Location = new System.Drawing.Point(377, 452);
            this.btn_UpdateAction.Name = "btn_UpdateAction";
            this.btn_UpdateAction.Size = new System.Drawing.Size(122, 23);
            this.btn_UpdateAction.TabIndex = 5;
            this.btn_UpdateAction.Text = "Update Action";
            this.btn_UpdateAction.UseVisualStyleBackColor = true;
            this.btn_UpdateAction.Click += new System.EventHandler(this.btn_UpdateAction_Click);
            // 
            // tb_ActionStep
            // 
            this.tb_ActionStep.Location = new System.Drawing.Point(121, 452);
            this.tb_ActionStep.Name = "tb_ActionStep";
            this.tb_ActionStep.Size = new System.Drawing.Size(133, 20);
            this.tb_ActionStep.TabIndex = 4;
            // 
            // btn_UpdateDescription
            // 
            this.btn_UpdateDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_UpdateDescription.Location = new System.Drawing.Point(303, 365);
            this.btn_UpdateDescription.Name = "btn_UpdateDescription";
            this.btn_UpdateDescription.Size = new System.Drawing.Size(196, 23);
            this.btn_UpdateDescription.TabIndex = 3;
            this.btn_UpdateDescription.Text = "Update Option Description";
            this.btn_UpdateDescription.UseVisualStyleBackColor = true;
            this.btn_UpdateDescription.Click += new System.EventHandler(this.btn_UpdateDescription_Click);
            // 
            // tb_ActionBody
            // 
            this.tb_ActionBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ActionBody.Location = new System.Drawing.Point(121, 395);
            this.tb_ActionBody.Multiline = true;
            this.tb_ActionBody.Name = "tb_ActionBody";
            this.tb_ActionBody.Size = new System.Drawing.Size(378, 51);
            this.tb_ActionBody.TabIndex = 2;
            // 
            // tb_OptionDescription
            // 
            this.tb_OptionDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_OptionDescription.Location = new System.Drawing.Point(122, 339);
            this.tb_OptionDescription.Name = "tb_OptionDescription";
            this.tb_OptionDescription.Size = new System.Drawing.Size(378, 20);
            this.tb_OptionDescription.TabIndex = 1;
            // 
            // tv_Corrections
            // 
            this.tv_Corrections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_Corrections.Location = new System.Drawing.Point(0, 0);
            this.tv_Corrections.Name = "tv_Corrections";
            this.tv_Corrections.Size = new System.Drawing.Size(503, 333);
            this.tv_Corrections.TabIndex = 0;
            this.tv_Corrections.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.CorrectionsAfterSelect);
            this.tv_Corrections.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmenu_Corrections_MouseUp);
            // 
            // cmenu_SignatureMenu
            // 
            this.cmenu_SignatureMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSignatureToolStripMenuItem,
            this.addTestToolStripMenuItem,
            this.deleteSignatureToolStripMenuItem,
            this.deleteTestToolStripMenuItem});
            this.cmenu_SignatureMenu.Name = "contextMenuStrip1";
            this.cmenu_SignatureMenu.Size = new System.Drawing.Size(161, 92);
            // 
            // addSignatureToolStripMenuItem
            // 
            this.addSignatureToolStripMenuItem.Name = "addSignatureToolStripMenuItem";
            this.addSignatureToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.addSignatureToolStripMenuItem.Text = "Add Signature";
            this.addSignatureToolStripMenuItem.Click += new System.EventHandler(this.addSignatureToolStripMenuItem_Click);
            // 
            // addTestToolStripMenuItem
            // 
            this.addTestToolStripMenuItem.Name = "addTestToolStripMenuItem";
            this.addTestToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.addTestToolStripMenuItem.Text = "Add Test";
            this.addTestToolStripMenuItem.Click += new System.EventHandler(this.addTestToolStripMenuItem_Click);
            // 
            // deleteSignatureToolStripMenuItem
            // 
            this.deleteSignatureToolStripMenuItem.Name = "deleteSignatureToolStripMenuItem";
            this.deleteSignatureToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deleteSignatureToolStripMenuItem.Text = "Delete Signature";
            this.deleteSignatureToolStripMenuItem.Click += new System.EventHandler(this.deleteSignatureToolStripMenuItem_Click);
            // 
            // deleteTestToolStripMenuItem
            // 
            this.deleteTestToolStripMenuItem.Name = "deleteTestToolStripMenuItem";
            this.deleteTestToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deleteTestToolStripMenuItem.Text = "Delete Test";
            this.deleteTestToolStripMenuItem.Click += new System.EventHandler(this.deleteTestToolStripMenuItem_Click);
            // 
            // cmenu_Conditions
            // 
            this.cmenu_Conditions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_AddCondition,
            this.mi_AddConditionTest,
            this.mi_DeleteCondition,
            this.mi_DeleteConditionTest});
            this.cmenu_Conditions.Name = "contextMenuStrip1";
            this.cmenu_Conditions.Size = new System.Drawing.Size(164, 92);
            // 
            // mi_AddCondition
            // 
            this.mi_AddCondition.Name = "mi_AddCondition";
            this.mi_AddCondition.Size = new System.Drawing.Size(163, 22);
            this.mi_AddCondition.Text = "Add Condition";
            this.mi_AddCondition.Click += new System.EventHandler(this.mi_AddCondition_Click);
            // 
            // mi_AddConditionTest
            // 
            this.mi_AddConditionTest.Name = "mi_AddConditionTest";
            this.mi_AddConditionTest.Size = new System.Drawing.Size(163, 22);
            this.mi_AddConditionTest.Text = "Add Test";
            this.mi_AddConditionTest.Click += new System.EventHandler(this.mi_AddConditionTest_Click);
            // 
            // mi_DeleteCondition
            // 
            this.mi_DeleteCondition.Name = "mi_DeleteCondition";
            this.mi_DeleteCondition.Size = new System.Drawing.Size(163, 22);
            this.mi_DeleteCondition.Text = "Delete Condition";
            this.mi_DeleteCondition.Click += new System.EventHandler(this.mi_DeleteCondition_Click);
            // 
            // mi_DeleteConditionTest
            // 
            this.mi_DeleteConditionTest.Name = "mi_DeleteConditionTest";
            this.mi_DeleteConditionTest.Size = new System.Drawing.Size(163, 22);
            this.mi_DeleteConditionTest.Text = "Delete Test";
            this.mi_DeleteConditionTest.Click += new System.EventHandler(this.mi_DeleteConditionTest_Click);
            // 
            // cmenu_Links
            // 
            this.cmenu_Links.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_AddLink,
            this.mi_DeleteLink});
            this.cmenu_Links.Name = "contextMenuStrip1";
            this.cmenu_Links.Size = new System.Drawing.Size(133, 48);
            // 
            // mi_AddLink
            // 
            this.mi_AddLink.Name = "mi_AddLink";
            this.mi_AddLink.Size = new System.Drawing.Size(132, 22);
            this.mi_AddLink.Text = "Add Link";
            this.mi_AddLink.Click += new System.EventHandler(this.mi_AddLink_Click);
            // 
            // mi_DeleteLink
            // 
            this.mi_DeleteLink.Name = "mi_DeleteLink";
            this.mi_DeleteLink.Size = new System.Drawing.Size(132, 22);
            this.mi_DeleteLink.Text = "Delete Link";
            this.mi_DeleteLink.Click += new System.EventHandler(this.mi_DeleteLink_Click);
            // 
            // cmenu_Corrections
            // 
            this.cmenu_Corrections.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_CorrectionAdd,
            this.mi_CorrectionDelete,
            this.mi_ActionAdd,
            this.mi_ActionDelete});
            this.cmenu_Corrections.Name = "contextMenuStrip1";
            this.cmenu_Corrections.Size = new System.Drawing.Size(167, 92);
            // 
            // mi_CorrectionAdd
            // 
            this.mi_CorrectionAdd.Name = "mi_CorrectionAdd";
            this.mi_CorrectionAdd.Size = new System.Drawing.Size(166, 22);
            this.mi_CorrectionAdd.Text = "Add Correction";
            this.mi_CorrectionAdd.Click += new System.EventHandler(this.mi_CorrectionAdd_Click);
            // 
            // mi_CorrectionDelete
            // 
            this.mi_CorrectionDelete.Name = "mi_CorrectionDelete";
            this.mi_CorrectionDelete.Size = new System.Drawing.Size(166, 22);
            this.mi_CorrectionDelete.Text = "Delete Correction";
            this.mi_CorrectionDelete.Click += new System.EventHandler(this.mi_CorrectionDelete_Click);
            // 
            // mi_ActionAdd
            // 
            this.mi_ActionAdd.Name = "mi_ActionAdd";
            this.mi_ActionAdd.Size = new System.Drawing.Size(166, 22);
            this.mi_ActionAdd.Text = "Add Action";
            this.mi_ActionAdd.Click += new System.EventHandler(this.mi_AddActions_Click);
            // 
            // mi_ActionDelete
            // 
            this.mi_ActionDelete.Name = "mi_ActionDelete";
            this.mi_ActionDelete.Size = new System.Drawing.Size(166, 22);
            this.mi_ActionDelete.Text = "Delete Action";
            this.mi_ActionDelete.Click += new System.EventHandler(this.mi_ActionDelete_Click);
            // 
            // ItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl2);
            this.Name = "ItemForm";
            this.Size = new System.Drawing.Size(511, 543);
            this.tabControl2.ResumeLayout(false);
            this.tp_ItemGeneral.ResumeLayout(false);
            this.tp_ItemGeneral.PerformLayout();
            this.tp_ItemLinks.ResumeLayout(false);
            this.tp_ItemConditions.ResumeLayout(false);
            this.tp_ItemSignatures.ResumeLayout(false);
            this.tp_ItemCorrections.ResumeLayout(false);
            this.tp_ItemCorrections.PerformLayout();
            this.cmenu_SignatureMenu.ResumeLayout(false);
            this.cmenu_Conditions.ResumeLayout(false);
            this.cmenu_Links.ResumeLayout(false);
            this.cmenu_Corrections.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tp_ItemGeneral;
        private System.Windows.Forms.Label lbl_ItemInstalledBy;
        private System.Windows.Forms.TextBox tb_ItemInstalledBy;
        private System.Windows.Forms.Label lbl_ItemDescription;
        private System.Windows.Forms.TextBox tb_ItemDescription;
        private System.Windows.Forms.Label lbl_ItemName;
        private System.Windows.Forms.TextBox tb_ItemName;
        private System.Windows.Forms.ComboBox cb_ItemStatus;
        private System.Windows.Forms.Label lbl_ItemStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_ItemNewId;
        private System.Windows.Forms.Label lbl_ItemId;
        private System.Windows.Forms.TextBox tb_ItemId;
        private System.Windows.Forms.TabPage tp_ItemLinks;
        private System.Windows.Forms.TabPage tp_ItemConditions;
        private TestForm testForm1;
        private System.Windows.Forms.TreeView tv_Conditions;
        private System.Windows.Forms.TabPage tp_ItemSignatures;
        private TestForm testForm2;
        private System.Windows.Forms.TreeView tv_Signatures;
        private System.Windows.Forms.TabPage tp_ItemCorrections;
        private System.Windows.Forms.TreeView tv_Corrections;
        private LinkForm linkForm1;
        private System.Windows.Forms.ListView lv_ItemLinks;
        private System.Windows.Forms.ContextMenuStrip cmenu_SignatureMenu;
        private System.Windows.Forms.ToolStripMenuItem addSignatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSignatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTestToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmenu_Conditions;
        private System.Windows.Forms.ToolStripMenuItem mi_AddCondition;
        private System.Windows.Forms.ToolStripMenuItem mi_AddConditionTest;
        private System.Windows.Forms.ToolStripMenuItem mi_DeleteCondition;
        private System.Windows.Forms.ToolStripMenuItem mi_DeleteConditionTest;
        private System.Windows.Forms.ContextMenuStrip cmenu_Links;
        private System.Windows.Forms.ToolStripMenuItem mi_AddLink;
        private System.Windows.Forms.ToolStripMenuItem mi_DeleteLink;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_UpdateAction;
        private System.Windows.Forms.TextBox tb_ActionStep;
        private System.Windows.Forms.Button btn_UpdateDescription;
        private System.Windows.Forms.TextBox tb_ActionBody;
        private System.Windows.Forms.TextBox tb_OptionDescription;
        private System.Windows.Forms.ContextMenuStrip cmenu_Corrections;
        private System.Windows.Forms.ToolStripMenuItem mi_CorrectionAdd;
        private System.Windows.Forms.ToolStripMenuItem mi_CorrectionDelete;
        private System.Windows.Forms.ToolStripMenuItem mi_ActionAdd;
        private System.Windows.Forms.ToolStripMenuItem mi_ActionDelete;


    }
}
