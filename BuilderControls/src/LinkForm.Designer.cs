namespace BuilderControls
{
    partial class LinkForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_AddDocumentLink = new System.Windows.Forms.Button();
            this.cb_DocumentList = new System.Windows.Forms.ComboBox();
            this.tb_DocumentDescript = new System.Windows.Forms.TextBox();
            this.tb_DocumentUrl = new System.Windows.Forms.TextBox();
            this.lbl_DocumentUrl = new System.Windows.Forms.Label();
            this.lbl_DocumentType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_AddDocumentLink
            // 
            this.btn_AddDocumentLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddDocumentLink.Location = new System.Drawing.Point(242, 81);
            this.btn_AddDocumentLink.Name = "btn_AddDocumentLink";
            this.btn_AddDocumentLink.Size = new System.Drawing.Size(68, 23);
            this.btn_AddDocumentLink.TabIndex = 34;
            this.btn_AddDocumentLink.Text = "Save";
            this.btn_AddDocumentLink.UseVisualStyleBackColor = true;
            this.btn_AddDocumentLink.Click += new System.EventHandler(this.btn_AddDocumentLink_Click);
            // 
            // cb_DocumentList
            // 
            this.cb_DocumentList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_DocumentList.FormattingEnabled = true;
            this.cb_DocumentList.Items.AddRange(new object[] {
            "file",
            "intranet",
            "web"});
            this.cb_DocumentList.Location = new System.Drawing.Point(70, 28);
            this.cb_DocumentList.Name = "cb_DocumentList";
            this.cb_DocumentList.Size = new System.Drawing.Size(241, 21);
            this.cb_DocumentList.TabIndex = 33;
            // 
            // tb_DocumentDescript
            // 
            this.tb_DocumentDescript.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DocumentDescript.Location = new System.Drawing.Point(70, 55);
            this.tb_DocumentDescript.Name = "tb_DocumentDescript";
            this.tb_DocumentDescript.Size = new System.Drawing.Size(241, 20);
            this.tb_DocumentDescript.TabIndex = 32;
            // 
            // tb_DocumentUrl
            // 
            this.tb_DocumentUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DocumentUrl.Location = new System.Drawing.Point(70, 3);
            this.tb_DocumentUrl.Name = "tb_DocumentUrl";
            this.tb_DocumentUrl.Size = new System.Drawing.Size(241, 20);
            this.tb_DocumentUrl.TabIndex = 31;
            // 
            // lbl_DocumentUrl
            // 
            this.lbl_DocumentUrl.AutoSize = true;
            this.lbl_DocumentUrl.Location = new System.Drawing.Point(32, 6);
            this.lbl_DocumentUrl.Name = "lbl_DocumentUrl";
            this.lbl_DocumentUrl.Size = new System.Drawing.Size(32, 13);
            this.lbl_DocumentUrl.TabIndex = 35;
            this.lbl_DocumentUrl.Text = "URL:";
            // 
            // lbl_DocumentType
            // 
            this.lbl_DocumentType.AutoSize = true;
            this.lbl_DocumentType.Location = new System.Drawing.Point(32, 31);
            this.lbl_DocumentType.Name = "lbl_DocumentType";
            this.lbl_DocumentType.Size = new System.Drawing.Size(34, 13);
            this.lbl_DocumentType.TabIndex = 36;
            this.lbl_DocumentType.Text = "Type:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Description:";
            // 
            // LinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_DocumentType);
            this.Controls.Add(this.lbl_DocumentUrl);
            this.Controls.Add(this.btn_AddDocumentLink);
            this.Controls.Add(this.cb_DocumentList);
            this.Controls.Add(this.tb_DocumentDescript);
            this.Controls.Add(this.tb_DocumentUrl);
            this.Name = "LinkForm";
            this.Size = new System.Drawing.Size(317, 107);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_AddDocumentLink;
        private System.Windows.Forms.ComboBox cb_DocumentList;
        private System.Windows.Forms.TextBox tb_DocumentDescript;
        private System.Windows.Forms.TextBox tb_DocumentUrl;
        private System.Windows.Forms.Label lbl_DocumentUrl;
        private System.Windows.Forms.Label lbl_DocumentType;
        private System.Windows.Forms.Label label1;
    }
}
