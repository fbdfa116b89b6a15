namespace LANTATOR
{
    partial class HeaderFooterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderFooterForm));
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.comboBoxFooterFontSize = new System.Windows.Forms.ComboBox();
            this.comboBoxFooterLeft = new System.Windows.Forms.ComboBox();
            this.labelFooterFontSize = new System.Windows.Forms.Label();
            this.comboBoxFooterCenter = new System.Windows.Forms.ComboBox();
            this.comboBoxFooterRight = new System.Windows.Forms.ComboBox();
            this.textBoxFooterLeft = new System.Windows.Forms.TextBox();
            this.textBoxFooterCenter = new System.Windows.Forms.TextBox();
            this.textBoxFooterRight = new System.Windows.Forms.TextBox();
            this.labelFooterLeft = new System.Windows.Forms.Label();
            this.labelFooterCenter = new System.Windows.Forms.Label();
            this.labelFooterRight = new System.Windows.Forms.Label();
            this.groupBoxLogo = new System.Windows.Forms.GroupBox();
            this.buttonDefaultLogo = new System.Windows.Forms.Button();
            this.labelLogoDimensions = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.textBoxLogoPath = new System.Windows.Forms.TextBox();
            this.buttonBrowseLogo = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelHeaderLeft = new System.Windows.Forms.Label();
            this.labelHeaderCenter = new System.Windows.Forms.Label();
            this.labelHeaderRight = new System.Windows.Forms.Label();
            this.textBoxHeaderLeft = new System.Windows.Forms.TextBox();
            this.textBoxHeaderCenter = new System.Windows.Forms.TextBox();
            this.textBoxHeaderRight = new System.Windows.Forms.TextBox();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.comboBoxHeaderFontSize = new System.Windows.Forms.ComboBox();
            this.labelHeaderFontSize = new System.Windows.Forms.Label();
            this.comboBoxHeaderRight = new System.Windows.Forms.ComboBox();
            this.comboBoxHeaderCenter = new System.Windows.Forms.ComboBox();
            this.comboBoxHeaderLeft = new System.Windows.Forms.ComboBox();
            this.groupBoxFooter.SuspendLayout();
            this.groupBoxLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.groupBoxHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.AutoSize = true;
            this.groupBoxFooter.Controls.Add(this.comboBoxFooterFontSize);
            this.groupBoxFooter.Controls.Add(this.comboBoxFooterLeft);
            this.groupBoxFooter.Controls.Add(this.labelFooterFontSize);
            this.groupBoxFooter.Controls.Add(this.comboBoxFooterCenter);
            this.groupBoxFooter.Controls.Add(this.comboBoxFooterRight);
            this.groupBoxFooter.Controls.Add(this.textBoxFooterLeft);
            this.groupBoxFooter.Controls.Add(this.textBoxFooterCenter);
            this.groupBoxFooter.Controls.Add(this.textBoxFooterRight);
            this.groupBoxFooter.Controls.Add(this.labelFooterLeft);
            this.groupBoxFooter.Controls.Add(this.labelFooterCenter);
            this.groupBoxFooter.Controls.Add(this.labelFooterRight);
            this.groupBoxFooter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFooter.Location = new System.Drawing.Point(12, 152);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(482, 136);
            this.groupBoxFooter.TabIndex = 1;
            this.groupBoxFooter.TabStop = false;
            this.groupBoxFooter.Text = " Footer ";
            // 
            // comboBoxFooterFontSize
            // 
            this.comboBoxFooterFontSize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxFooterFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFooterFontSize.FormattingEnabled = true;
            this.comboBoxFooterFontSize.Location = new System.Drawing.Point(138, 95);
            this.comboBoxFooterFontSize.Name = "comboBoxFooterFontSize";
            this.comboBoxFooterFontSize.Size = new System.Drawing.Size(47, 22);
            this.comboBoxFooterFontSize.TabIndex = 17;
            // 
            // comboBoxFooterLeft
            // 
            this.comboBoxFooterLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFooterLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFooterLeft.FormattingEnabled = true;
            this.comboBoxFooterLeft.Location = new System.Drawing.Point(106, 19);
            this.comboBoxFooterLeft.Name = "comboBoxFooterLeft";
            this.comboBoxFooterLeft.Size = new System.Drawing.Size(152, 22);
            this.comboBoxFooterLeft.TabIndex = 14;
            this.comboBoxFooterLeft.SelectedIndexChanged += new System.EventHandler(this.comboBoxFooterLeft_SelectedIndexChanged);
            // 
            // labelFooterFontSize
            // 
            this.labelFooterFontSize.AutoSize = true;
            this.labelFooterFontSize.Location = new System.Drawing.Point(6, 98);
            this.labelFooterFontSize.Name = "labelFooterFontSize";
            this.labelFooterFontSize.Size = new System.Drawing.Size(55, 14);
            this.labelFooterFontSize.TabIndex = 16;
            this.labelFooterFontSize.Text = "Font Size:";
            // 
            // comboBoxFooterCenter
            // 
            this.comboBoxFooterCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFooterCenter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFooterCenter.FormattingEnabled = true;
            this.comboBoxFooterCenter.Location = new System.Drawing.Point(106, 45);
            this.comboBoxFooterCenter.Name = "comboBoxFooterCenter";
            this.comboBoxFooterCenter.Size = new System.Drawing.Size(152, 22);
            this.comboBoxFooterCenter.TabIndex = 15;
            this.comboBoxFooterCenter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFooterCenter_SelectedIndexChanged);
            // 
            // comboBoxFooterRight
            // 
            this.comboBoxFooterRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFooterRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFooterRight.FormattingEnabled = true;
            this.comboBoxFooterRight.Location = new System.Drawing.Point(106, 70);
            this.comboBoxFooterRight.Name = "comboBoxFooterRight";
            this.comboBoxFooterRight.Size = new System.Drawing.Size(152, 22);
            this.comboBoxFooterRight.TabIndex = 16;
            this.comboBoxFooterRight.SelectedIndexChanged += new System.EventHandler(this.comboBoxFooterRight_SelectedIndexChanged);
            // 
            // textBoxFooterLeft
            // 
            this.textBoxFooterLeft.Enabled = false;
            this.textBoxFooterLeft.Location = new System.Drawing.Point(264, 23);
            this.textBoxFooterLeft.Name = "textBoxFooterLeft";
            this.textBoxFooterLeft.ReadOnly = true;
            this.textBoxFooterLeft.Size = new System.Drawing.Size(201, 20);
            this.textBoxFooterLeft.TabIndex = 10;
            this.textBoxFooterLeft.Visible = false;
            // 
            // textBoxFooterCenter
            // 
            this.textBoxFooterCenter.Enabled = false;
            this.textBoxFooterCenter.Location = new System.Drawing.Point(264, 48);
            this.textBoxFooterCenter.Name = "textBoxFooterCenter";
            this.textBoxFooterCenter.ReadOnly = true;
            this.textBoxFooterCenter.Size = new System.Drawing.Size(201, 20);
            this.textBoxFooterCenter.TabIndex = 11;
            this.textBoxFooterCenter.Visible = false;
            // 
            // textBoxFooterRight
            // 
            this.textBoxFooterRight.Enabled = false;
            this.textBoxFooterRight.Location = new System.Drawing.Point(264, 73);
            this.textBoxFooterRight.Name = "textBoxFooterRight";
            this.textBoxFooterRight.ReadOnly = true;
            this.textBoxFooterRight.Size = new System.Drawing.Size(201, 20);
            this.textBoxFooterRight.TabIndex = 12;
            this.textBoxFooterRight.Visible = false;
            // 
            // labelFooterLeft
            // 
            this.labelFooterLeft.AutoSize = true;
            this.labelFooterLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFooterLeft.Location = new System.Drawing.Point(6, 22);
            this.labelFooterLeft.Name = "labelFooterLeft";
            this.labelFooterLeft.Size = new System.Drawing.Size(29, 14);
            this.labelFooterLeft.TabIndex = 3;
            this.labelFooterLeft.Text = "Left:";
            // 
            // labelFooterCenter
            // 
            this.labelFooterCenter.AutoSize = true;
            this.labelFooterCenter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFooterCenter.Location = new System.Drawing.Point(6, 48);
            this.labelFooterCenter.Name = "labelFooterCenter";
            this.labelFooterCenter.Size = new System.Drawing.Size(42, 14);
            this.labelFooterCenter.TabIndex = 4;
            this.labelFooterCenter.Text = "Center:";
            // 
            // labelFooterRight
            // 
            this.labelFooterRight.AutoSize = true;
            this.labelFooterRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFooterRight.Location = new System.Drawing.Point(6, 73);
            this.labelFooterRight.Name = "labelFooterRight";
            this.labelFooterRight.Size = new System.Drawing.Size(34, 14);
            this.labelFooterRight.TabIndex = 5;
            this.labelFooterRight.Text = "Right:";
            // 
            // groupBoxLogo
            // 
            this.groupBoxLogo.AutoSize = true;
            this.groupBoxLogo.Controls.Add(this.buttonDefaultLogo);
            this.groupBoxLogo.Controls.Add(this.labelLogoDimensions);
            this.groupBoxLogo.Controls.Add(this.pictureBoxLogo);
            this.groupBoxLogo.Controls.Add(this.textBoxLogoPath);
            this.groupBoxLogo.Controls.Add(this.buttonBrowseLogo);
            this.groupBoxLogo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLogo.Location = new System.Drawing.Point(12, 297);
            this.groupBoxLogo.Name = "groupBoxLogo";
            this.groupBoxLogo.Size = new System.Drawing.Size(478, 131);
            this.groupBoxLogo.TabIndex = 2;
            this.groupBoxLogo.TabStop = false;
            this.groupBoxLogo.Text = " Logo ";
            // 
            // buttonDefaultLogo
            // 
            this.buttonDefaultLogo.Location = new System.Drawing.Point(390, 74);
            this.buttonDefaultLogo.Name = "buttonDefaultLogo";
            this.buttonDefaultLogo.Size = new System.Drawing.Size(75, 23);
            this.buttonDefaultLogo.TabIndex = 13;
            this.buttonDefaultLogo.Text = "Default";
            this.buttonDefaultLogo.UseVisualStyleBackColor = true;
            this.buttonDefaultLogo.Click += new System.EventHandler(this.buttonDefaultLogo_Click);
            // 
            // labelLogoDimensions
            // 
            this.labelLogoDimensions.AutoSize = true;
            this.labelLogoDimensions.Location = new System.Drawing.Point(161, 75);
            this.labelLogoDimensions.Name = "labelLogoDimensions";
            this.labelLogoDimensions.Size = new System.Drawing.Size(0, 14);
            this.labelLogoDimensions.TabIndex = 12;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::LANTATOR.Properties.Resources.belrotix;
            this.pictureBoxLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.InitialImage")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(9, 55);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(128, 57);
            this.pictureBoxLogo.TabIndex = 10;
            this.pictureBoxLogo.TabStop = false;
            // 
            // textBoxLogoPath
            // 
            this.textBoxLogoPath.Location = new System.Drawing.Point(9, 20);
            this.textBoxLogoPath.Name = "textBoxLogoPath";
            this.textBoxLogoPath.ReadOnly = true;
            this.textBoxLogoPath.Size = new System.Drawing.Size(456, 20);
            this.textBoxLogoPath.TabIndex = 9;
            // 
            // buttonBrowseLogo
            // 
            this.buttonBrowseLogo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseLogo.Location = new System.Drawing.Point(390, 46);
            this.buttonBrowseLogo.Name = "buttonBrowseLogo";
            this.buttonBrowseLogo.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseLogo.TabIndex = 3;
            this.buttonBrowseLogo.Text = "Browse";
            this.buttonBrowseLogo.UseVisualStyleBackColor = true;
            this.buttonBrowseLogo.Click += new System.EventHandler(this.buttonBrowseLogo_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(176, 434);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 24);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(257, 434);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelHeaderLeft
            // 
            this.labelHeaderLeft.AutoSize = true;
            this.labelHeaderLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderLeft.Location = new System.Drawing.Point(6, 22);
            this.labelHeaderLeft.Name = "labelHeaderLeft";
            this.labelHeaderLeft.Size = new System.Drawing.Size(32, 14);
            this.labelHeaderLeft.TabIndex = 0;
            this.labelHeaderLeft.Text = " Left:";
            // 
            // labelHeaderCenter
            // 
            this.labelHeaderCenter.AutoSize = true;
            this.labelHeaderCenter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderCenter.Location = new System.Drawing.Point(6, 48);
            this.labelHeaderCenter.Name = "labelHeaderCenter";
            this.labelHeaderCenter.Size = new System.Drawing.Size(42, 14);
            this.labelHeaderCenter.TabIndex = 1;
            this.labelHeaderCenter.Text = "Center:";
            // 
            // labelHeaderRight
            // 
            this.labelHeaderRight.AutoSize = true;
            this.labelHeaderRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderRight.Location = new System.Drawing.Point(6, 73);
            this.labelHeaderRight.Name = "labelHeaderRight";
            this.labelHeaderRight.Size = new System.Drawing.Size(34, 14);
            this.labelHeaderRight.TabIndex = 2;
            this.labelHeaderRight.Text = "Right:";
            // 
            // textBoxHeaderLeft
            // 
            this.textBoxHeaderLeft.Enabled = false;
            this.textBoxHeaderLeft.Location = new System.Drawing.Point(264, 20);
            this.textBoxHeaderLeft.Name = "textBoxHeaderLeft";
            this.textBoxHeaderLeft.ReadOnly = true;
            this.textBoxHeaderLeft.Size = new System.Drawing.Size(201, 20);
            this.textBoxHeaderLeft.TabIndex = 6;
            this.textBoxHeaderLeft.Visible = false;
            // 
            // textBoxHeaderCenter
            // 
            this.textBoxHeaderCenter.Enabled = false;
            this.textBoxHeaderCenter.Location = new System.Drawing.Point(264, 45);
            this.textBoxHeaderCenter.Name = "textBoxHeaderCenter";
            this.textBoxHeaderCenter.ReadOnly = true;
            this.textBoxHeaderCenter.Size = new System.Drawing.Size(201, 20);
            this.textBoxHeaderCenter.TabIndex = 7;
            this.textBoxHeaderCenter.Visible = false;
            // 
            // textBoxHeaderRight
            // 
            this.textBoxHeaderRight.Enabled = false;
            this.textBoxHeaderRight.Location = new System.Drawing.Point(264, 70);
            this.textBoxHeaderRight.Name = "textBoxHeaderRight";
            this.textBoxHeaderRight.ReadOnly = true;
            this.textBoxHeaderRight.Size = new System.Drawing.Size(201, 20);
            this.textBoxHeaderRight.TabIndex = 8;
            this.textBoxHeaderRight.Visible = false;
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.AutoSize = true;
            this.groupBoxHeader.Controls.Add(this.comboBoxHeaderFontSize);
            this.groupBoxHeader.Controls.Add(this.labelHeaderFontSize);
            this.groupBoxHeader.Controls.Add(this.comboBoxHeaderRight);
            this.groupBoxHeader.Controls.Add(this.comboBoxHeaderCenter);
            this.groupBoxHeader.Controls.Add(this.comboBoxHeaderLeft);
            this.groupBoxHeader.Controls.Add(this.textBoxHeaderRight);
            this.groupBoxHeader.Controls.Add(this.textBoxHeaderCenter);
            this.groupBoxHeader.Controls.Add(this.textBoxHeaderLeft);
            this.groupBoxHeader.Controls.Add(this.labelHeaderRight);
            this.groupBoxHeader.Controls.Add(this.labelHeaderCenter);
            this.groupBoxHeader.Controls.Add(this.labelHeaderLeft);
            this.groupBoxHeader.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHeader.Location = new System.Drawing.Point(12, 7);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(478, 136);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            this.groupBoxHeader.Text = " Header ";
            // 
            // comboBoxHeaderFontSize
            // 
            this.comboBoxHeaderFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeaderFontSize.FormattingEnabled = true;
            this.comboBoxHeaderFontSize.Location = new System.Drawing.Point(106, 95);
            this.comboBoxHeaderFontSize.Name = "comboBoxHeaderFontSize";
            this.comboBoxHeaderFontSize.Size = new System.Drawing.Size(47, 22);
            this.comboBoxHeaderFontSize.TabIndex = 18;
            // 
            // labelHeaderFontSize
            // 
            this.labelHeaderFontSize.AutoSize = true;
            this.labelHeaderFontSize.Location = new System.Drawing.Point(6, 98);
            this.labelHeaderFontSize.Name = "labelHeaderFontSize";
            this.labelHeaderFontSize.Size = new System.Drawing.Size(55, 14);
            this.labelHeaderFontSize.TabIndex = 14;
            this.labelHeaderFontSize.Text = "Font Size:";
            // 
            // comboBoxHeaderRight
            // 
            this.comboBoxHeaderRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeaderRight.FormattingEnabled = true;
            this.comboBoxHeaderRight.Location = new System.Drawing.Point(106, 70);
            this.comboBoxHeaderRight.Name = "comboBoxHeaderRight";
            this.comboBoxHeaderRight.Size = new System.Drawing.Size(152, 22);
            this.comboBoxHeaderRight.TabIndex = 13;
            this.comboBoxHeaderRight.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeaderRight_SelectedIndexChanged);
            // 
            // comboBoxHeaderCenter
            // 
            this.comboBoxHeaderCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeaderCenter.FormattingEnabled = true;
            this.comboBoxHeaderCenter.Location = new System.Drawing.Point(106, 45);
            this.comboBoxHeaderCenter.Name = "comboBoxHeaderCenter";
            this.comboBoxHeaderCenter.Size = new System.Drawing.Size(152, 22);
            this.comboBoxHeaderCenter.TabIndex = 11;
            this.comboBoxHeaderCenter.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeaderCenter_SelectedIndexChanged);
            // 
            // comboBoxHeaderLeft
            // 
            this.comboBoxHeaderLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeaderLeft.FormattingEnabled = true;
            this.comboBoxHeaderLeft.Location = new System.Drawing.Point(106, 19);
            this.comboBoxHeaderLeft.Name = "comboBoxHeaderLeft";
            this.comboBoxHeaderLeft.Size = new System.Drawing.Size(152, 22);
            this.comboBoxHeaderLeft.TabIndex = 10;
            this.comboBoxHeaderLeft.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeaderLeft_SelectedIndexChanged);
            // 
            // HeaderFooterForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(518, 464);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxLogo);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.groupBoxHeader);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HeaderFooterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Header & Footer";
            this.groupBoxFooter.ResumeLayout(false);
            this.groupBoxFooter.PerformLayout();
            this.groupBoxLogo.ResumeLayout(false);
            this.groupBoxLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.GroupBox groupBoxLogo;
        private System.Windows.Forms.Label labelFooterLeft;
        private System.Windows.Forms.Label labelFooterCenter;
        private System.Windows.Forms.Label labelFooterRight;
        private System.Windows.Forms.TextBox textBoxFooterLeft;
        private System.Windows.Forms.TextBox textBoxFooterCenter;
        private System.Windows.Forms.TextBox textBoxFooterRight;
        private System.Windows.Forms.TextBox textBoxLogoPath;
        private System.Windows.Forms.Button buttonBrowseLogo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelHeaderLeft;
        private System.Windows.Forms.Label labelHeaderCenter;
        private System.Windows.Forms.Label labelHeaderRight;
        private System.Windows.Forms.TextBox textBoxHeaderLeft;
        private System.Windows.Forms.TextBox textBoxHeaderCenter;
        private System.Windows.Forms.TextBox textBoxHeaderRight;
        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.ComboBox comboBoxHeaderLeft;
        private System.Windows.Forms.ComboBox comboBoxFooterRight;
        private System.Windows.Forms.ComboBox comboBoxFooterCenter;
        private System.Windows.Forms.ComboBox comboBoxFooterLeft;
        private System.Windows.Forms.ComboBox comboBoxHeaderRight;
        private System.Windows.Forms.ComboBox comboBoxHeaderCenter;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelLogoDimensions;
        private System.Windows.Forms.Label labelHeaderFontSize;
        private System.Windows.Forms.Label labelFooterFontSize;
        private System.Windows.Forms.ComboBox comboBoxFooterFontSize;
        private System.Windows.Forms.ComboBox comboBoxHeaderFontSize;
        private System.Windows.Forms.Button buttonDefaultLogo;
    }
}
