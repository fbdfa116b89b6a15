namespace LANTATOR
{
    partial class TestUploadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUploadForm));
            this.groupBoxConnectTester = new System.Windows.Forms.GroupBox();
            this.listViewTesters = new System.Windows.Forms.ListView();
            this.radioButtonFailed = new System.Windows.Forms.RadioButton();
            this.radioButtonPassed = new System.Windows.Forms.RadioButton();
            this.groupBoxFilterTests = new System.Windows.Forms.GroupBox();
            this.radioButtonSelect = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.groupBoxSelectTests = new System.Windows.Forms.GroupBox();
            this.groupBoxDuplicateTests = new System.Windows.Forms.GroupBox();
            this.radioButtonSkip = new System.Windows.Forms.RadioButton();
            this.radioButtonOverwrite = new System.Windows.Forms.RadioButton();
            this.treeViewMS1 = new TreeViewMS.TreeViewMS();
            this.textBoxInstructions = new System.Windows.Forms.TextBox();
            this.buttonCheckForTesters = new System.Windows.Forms.Button();
            this.comboBoxProject = new System.Windows.Forms.ComboBox();
            this.groupBoxProject = new System.Windows.Forms.GroupBox();
            this.buttonNewProject = new System.Windows.Forms.Button();
            this.buttonBrowseProjects = new System.Windows.Forms.Button();
            this.progressBarTestUpload = new System.Windows.Forms.ProgressBar();
            this.buttonUploadTests = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupBoxConnectTester.SuspendLayout();
            this.groupBoxFilterTests.SuspendLayout();
            this.groupBoxSelectTests.SuspendLayout();
            this.groupBoxDuplicateTests.SuspendLayout();
            this.groupBoxProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConnectTester
            // 
            this.groupBoxConnectTester.Controls.Add(this.listViewTesters);
            this.groupBoxConnectTester.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConnectTester.ForeColor = System.Drawing.SystemColors.InfoText;
            this.groupBoxConnectTester.Location = new System.Drawing.Point(12, 158);
            this.groupBoxConnectTester.Name = "groupBoxConnectTester";
            this.groupBoxConnectTester.Size = new System.Drawing.Size(205, 225);
            this.groupBoxConnectTester.TabIndex = 22;
            this.groupBoxConnectTester.TabStop = false;
            this.groupBoxConnectTester.Text = " Testers ";
            // 
            // listViewTesters
            // 
            this.listViewTesters.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewTesters.BackColor = System.Drawing.Color.AliceBlue;
            this.listViewTesters.FullRowSelect = true;
            this.listViewTesters.HideSelection = false;
            this.listViewTesters.Location = new System.Drawing.Point(6, 22);
            this.listViewTesters.MultiSelect = false;
            this.listViewTesters.Name = "listViewTesters";
            this.listViewTesters.Size = new System.Drawing.Size(192, 199);
            this.listViewTesters.TabIndex = 19;
            this.listViewTesters.TabStop = false;
            this.listViewTesters.UseCompatibleStateImageBehavior = false;
            this.listViewTesters.View = System.Windows.Forms.View.List;
            this.listViewTesters.SelectedIndexChanged += new System.EventHandler(this.listViewTesters_SelectedIndexChanged);
            // 
            // radioButtonFailed
            // 
            this.radioButtonFailed.AutoSize = true;
            this.radioButtonFailed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonFailed.Location = new System.Drawing.Point(7, 60);
            this.radioButtonFailed.Name = "radioButtonFailed";
            this.radioButtonFailed.Size = new System.Drawing.Size(68, 18);
            this.radioButtonFailed.TabIndex = 2;
            this.radioButtonFailed.TabStop = true;
            this.radioButtonFailed.Text = "All Failed";
            this.radioButtonFailed.UseVisualStyleBackColor = true;
            this.radioButtonFailed.CheckedChanged += new System.EventHandler(this.radioButtonFailed_CheckedChanged);
            // 
            // radioButtonPassed
            // 
            this.radioButtonPassed.AutoSize = true;
            this.radioButtonPassed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonPassed.Location = new System.Drawing.Point(7, 39);
            this.radioButtonPassed.Name = "radioButtonPassed";
            this.radioButtonPassed.Size = new System.Drawing.Size(76, 18);
            this.radioButtonPassed.TabIndex = 1;
            this.radioButtonPassed.TabStop = true;
            this.radioButtonPassed.Text = "All Passed";
            this.radioButtonPassed.UseVisualStyleBackColor = true;
            this.radioButtonPassed.CheckedChanged += new System.EventHandler(this.radioButtonPassed_CheckedChanged);
            // 
            // groupBoxFilterTests
            // 
            this.groupBoxFilterTests.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxFilterTests.Controls.Add(this.radioButtonSelect);
            this.groupBoxFilterTests.Controls.Add(this.radioButtonAll);
            this.groupBoxFilterTests.Controls.Add(this.radioButtonFailed);
            this.groupBoxFilterTests.Controls.Add(this.radioButtonPassed);
            this.groupBoxFilterTests.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFilterTests.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBoxFilterTests.Location = new System.Drawing.Point(6, 22);
            this.groupBoxFilterTests.Name = "groupBoxFilterTests";
            this.groupBoxFilterTests.Size = new System.Drawing.Size(147, 103);
            this.groupBoxFilterTests.TabIndex = 24;
            this.groupBoxFilterTests.TabStop = false;
            this.groupBoxFilterTests.Text = " Filter ";
            // 
            // radioButtonSelect
            // 
            this.radioButtonSelect.AutoSize = true;
            this.radioButtonSelect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSelect.Location = new System.Drawing.Point(7, 82);
            this.radioButtonSelect.Name = "radioButtonSelect";
            this.radioButtonSelect.Size = new System.Drawing.Size(55, 18);
            this.radioButtonSelect.TabIndex = 3;
            this.radioButtonSelect.TabStop = true;
            this.radioButtonSelect.Text = "Select";
            this.radioButtonSelect.UseVisualStyleBackColor = true;
            this.radioButtonSelect.CheckedChanged += new System.EventHandler(this.radioButtonSelect_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAll.Location = new System.Drawing.Point(7, 17);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(67, 18);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "All Tests";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // groupBoxSelectTests
            // 
            this.groupBoxSelectTests.Controls.Add(this.groupBoxDuplicateTests);
            this.groupBoxSelectTests.Controls.Add(this.treeViewMS1);
            this.groupBoxSelectTests.Controls.Add(this.groupBoxFilterTests);
            this.groupBoxSelectTests.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSelectTests.ForeColor = System.Drawing.SystemColors.InfoText;
            this.groupBoxSelectTests.Location = new System.Drawing.Point(223, 158);
            this.groupBoxSelectTests.Name = "groupBoxSelectTests";
            this.groupBoxSelectTests.Size = new System.Drawing.Size(352, 225);
            this.groupBoxSelectTests.TabIndex = 32;
            this.groupBoxSelectTests.TabStop = false;
            this.groupBoxSelectTests.Text = " Select Tests to Upload ";
            // 
            // groupBoxDuplicateTests
            // 
            this.groupBoxDuplicateTests.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxDuplicateTests.Controls.Add(this.radioButtonSkip);
            this.groupBoxDuplicateTests.Controls.Add(this.radioButtonOverwrite);
            this.groupBoxDuplicateTests.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDuplicateTests.ForeColor = System.Drawing.SystemColors.MenuText;
            this.groupBoxDuplicateTests.Location = new System.Drawing.Point(6, 143);
            this.groupBoxDuplicateTests.Name = "groupBoxDuplicateTests";
            this.groupBoxDuplicateTests.Size = new System.Drawing.Size(147, 59);
            this.groupBoxDuplicateTests.TabIndex = 25;
            this.groupBoxDuplicateTests.TabStop = false;
            this.groupBoxDuplicateTests.Text = " Duplicates ";
            // 
            // radioButtonSkip
            // 
            this.radioButtonSkip.AutoSize = true;
            this.radioButtonSkip.Checked = true;
            this.radioButtonSkip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSkip.Location = new System.Drawing.Point(7, 17);
            this.radioButtonSkip.Name = "radioButtonSkip";
            this.radioButtonSkip.Size = new System.Drawing.Size(45, 18);
            this.radioButtonSkip.TabIndex = 0;
            this.radioButtonSkip.TabStop = true;
            this.radioButtonSkip.Text = "Skip";
            this.radioButtonSkip.UseVisualStyleBackColor = true;
            this.radioButtonSkip.CheckedChanged += new System.EventHandler(this.radioButtonSkip_CheckedChanged);
            // 
            // radioButtonOverwrite
            // 
            this.radioButtonOverwrite.AutoSize = true;
            this.radioButtonOverwrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonOverwrite.Location = new System.Drawing.Point(7, 39);
            this.radioButtonOverwrite.Name = "radioButtonOverwrite";
            this.radioButtonOverwrite.Size = new System.Drawing.Size(64, 18);
            this.radioButtonOverwrite.TabIndex = 1;
            this.radioButtonOverwrite.Text = "Rename";
            this.radioButtonOverwrite.UseVisualStyleBackColor = true;
            this.radioButtonOverwrite.CheckedChanged += new System.EventHandler(this.radioButtonOverwrite_CheckedChanged);
            // 
            // treeViewMS1
            // 
            this.treeViewMS1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.treeViewMS1.BackColor = System.Drawing.Color.AliceBlue;
            this.treeViewMS1.Location = new System.Drawing.Point(159, 19);
            this.treeViewMS1.Name = "treeViewMS1";
            this.treeViewMS1.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("treeViewMS1.SelectedNodes")));
            this.treeViewMS1.Size = new System.Drawing.Size(188, 199);
            this.treeViewMS1.TabIndex = 23;
            this.treeViewMS1.TabStop = false;
            this.treeViewMS1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMS1_AfterSelect);
            // 
            // textBoxInstructions
            // 
            this.textBoxInstructions.BackColor = System.Drawing.Color.White;
            this.textBoxInstructions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInstructions.Location = new System.Drawing.Point(18, 8);
            this.textBoxInstructions.Multiline = true;
            this.textBoxInstructions.Name = "textBoxInstructions";
            this.textBoxInstructions.ReadOnly = true;
            this.textBoxInstructions.Size = new System.Drawing.Size(557, 75);
            this.textBoxInstructions.TabIndex = 35;
            // 
            // buttonCheckForTesters
            // 
            this.buttonCheckForTesters.Image = global::LANTATOR.Properties.Resources.findTester;
            this.buttonCheckForTesters.Location = new System.Drawing.Point(12, 109);
            this.buttonCheckForTesters.Name = "buttonCheckForTesters";
            this.buttonCheckForTesters.Size = new System.Drawing.Size(33, 33);
            this.buttonCheckForTesters.TabIndex = 36;
            this.buttonCheckForTesters.UseVisualStyleBackColor = true;
            this.buttonCheckForTesters.Click += new System.EventHandler(this.buttonCheckForTesters_Click);
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxProject.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxProject.FormattingEnabled = true;
            this.comboBoxProject.Location = new System.Drawing.Point(6, 22);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new System.Drawing.Size(361, 23);
            this.comboBoxProject.TabIndex = 15;
            this.comboBoxProject.TabStop = false;
            this.comboBoxProject.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBoxProject_MouseWheel);
            this.comboBoxProject.SelectedIndexChanged += new System.EventHandler(this.comboBoxProject_SelectedIndexChanged);
            this.comboBoxProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxProject_KeyDown);
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Controls.Add(this.buttonNewProject);
            this.groupBoxProject.Controls.Add(this.buttonBrowseProjects);
            this.groupBoxProject.Controls.Add(this.comboBoxProject);
            this.groupBoxProject.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxProject.ForeColor = System.Drawing.SystemColors.InfoText;
            this.groupBoxProject.Location = new System.Drawing.Point(57, 97);
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Size = new System.Drawing.Size(518, 55);
            this.groupBoxProject.TabIndex = 33;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = " Project ";
            // 
            // buttonNewProject
            // 
            this.buttonNewProject.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewProject.Location = new System.Drawing.Point(443, 22);
            this.buttonNewProject.Name = "buttonNewProject";
            this.buttonNewProject.Size = new System.Drawing.Size(65, 25);
            this.buttonNewProject.TabIndex = 28;
            this.buttonNewProject.Text = "New";
            this.buttonNewProject.UseVisualStyleBackColor = true;
            this.buttonNewProject.Click += new System.EventHandler(this.buttonNewProject_Click);
            // 
            // buttonBrowseProjects
            // 
            this.buttonBrowseProjects.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowseProjects.Location = new System.Drawing.Point(373, 22);
            this.buttonBrowseProjects.Name = "buttonBrowseProjects";
            this.buttonBrowseProjects.Size = new System.Drawing.Size(65, 25);
            this.buttonBrowseProjects.TabIndex = 27;
            this.buttonBrowseProjects.Text = "Open";
            this.buttonBrowseProjects.UseVisualStyleBackColor = true;
            this.buttonBrowseProjects.Click += new System.EventHandler(this.buttonBrowseProjects_Click);
            // 
            // progressBarTestUpload
            // 
            this.progressBarTestUpload.Location = new System.Drawing.Point(240, 424);
            this.progressBarTestUpload.Name = "progressBarTestUpload";
            this.progressBarTestUpload.Size = new System.Drawing.Size(335, 23);
            this.progressBarTestUpload.TabIndex = 37;
            // 
            // buttonUploadTests
            // 
            this.buttonUploadTests.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUploadTests.Location = new System.Drawing.Point(18, 400);
            this.buttonUploadTests.Name = "buttonUploadTests";
            this.buttonUploadTests.Size = new System.Drawing.Size(199, 47);
            this.buttonUploadTests.TabIndex = 16;
            this.buttonUploadTests.Text = "Upload";
            this.buttonUploadTests.UseVisualStyleBackColor = true;
            this.buttonUploadTests.Click += new System.EventHandler(this.buttonUploadTests_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(237, 400);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(12, 16);
            this.labelStatus.TabIndex = 34;
            this.labelStatus.Text = " ";
            // 
            // TestUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(583, 457);
            this.Controls.Add(this.buttonUploadTests);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarTestUpload);
            this.Controls.Add(this.groupBoxSelectTests);
            this.Controls.Add(this.buttonCheckForTesters);
            this.Controls.Add(this.textBoxInstructions);
            this.Controls.Add(this.groupBoxProject);
            this.Controls.Add(this.groupBoxConnectTester);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TestUploadForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test Upload ";
            this.groupBoxConnectTester.ResumeLayout(false);
            this.groupBoxFilterTests.ResumeLayout(false);
            this.groupBoxFilterTests.PerformLayout();
            this.groupBoxSelectTests.ResumeLayout(false);
            this.groupBoxDuplicateTests.ResumeLayout(false);
            this.groupBoxDuplicateTests.PerformLayout();
            this.groupBoxProject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBoxConnectTester;
        private System.Windows.Forms.ListView listViewTesters;
        private System.Windows.Forms.RadioButton radioButtonFailed;
        private System.Windows.Forms.RadioButton radioButtonPassed;
        private System.Windows.Forms.GroupBox groupBoxFilterTests;
        private System.Windows.Forms.RadioButton radioButtonSelect;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.GroupBox groupBoxSelectTests;
        private TreeViewMS.TreeViewMS treeViewMS1;
        private System.Windows.Forms.TextBox textBoxInstructions;
        private System.Windows.Forms.Button buttonCheckForTesters;
        private System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.GroupBox groupBoxProject;
        private System.Windows.Forms.Button buttonBrowseProjects;
        private System.Windows.Forms.GroupBox groupBoxDuplicateTests;
        private System.Windows.Forms.RadioButton radioButtonSkip;
        private System.Windows.Forms.RadioButton radioButtonOverwrite;
        public System.Windows.Forms.ProgressBar progressBarTestUpload;
        private System.Windows.Forms.Button buttonUploadTests;
        public System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonNewProject;
    }
}
