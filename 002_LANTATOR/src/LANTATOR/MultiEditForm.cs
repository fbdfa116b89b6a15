/*
 * A dialog that gathers one batch edit for many tests into a TestEdit object supplied by the
 * caller. The constructors set the captions and use the TestEdit's id to decide whether the
 * current-folder scope and test-name renaming are offered. Every edit box starts disabled and
 * empty. Checkbox handlers enable the matching box, and choosing a test-name change forces the
 * current-folder scope. On OK, each checked field is copied into the TestEdit and a bit is ORed
 * into its updateFlag, so the object records both the new values and which fields were chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LANTATOR
{
	public class MultiEditForm : Form
	{

		#region Declarations

		private Button Cancelbutton;
		private Button OKbutton;
		internal TextBox CompanyTextBox;
		internal TextBox OperatorTextBox;
		internal TextBox UserNotesTextBox;
		internal TextBox ContractorTextBox;
        private CheckBox checkCompany;
        private CheckBox checkContractor;
        private CheckBox checkOperator;
        private CheckBox checkNotes;
        private GroupBox selGroupBox;
        private RadioButton radioCurrentFolder;
        private RadioButton radioAllFolders;
        private CheckBox checkTestName;
        internal TextBox textBoxAlpha;
        internal TextBox textBoxNumeric;
        private Label labelAlpha;
        private Label labelNum;
        private GroupBox groupBox1;
        private Label fromName;
        private Label labelName;
		/// <summary>
		/// Set only by the two-argument constructor; it stays null when the form is built from a
		/// TestEdit alone.
		/// </summary>
		private MainForm mf;
		/// <summary>
		/// The object passed to the constructor; OKbutton_Click writes its results into this same
		/// instance rather than returning new values.
		/// </summary>
		private TestEdit td;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		#endregion


		#region Constructor
		/// <summary>
		/// Takes its captions from Utilities.TS, and its title is the plain EditTests text with no
		/// product name.
		/// </summary>
		public MultiEditForm(TestEdit test)
		{
			////
			//// Required for Windows Form Designer support
			////
			InitializeComponent();
			this.td = test;
			this.Text = Utilities.TS.EditTests;
			this.OKbutton.Text = Utilities.TS.OK;
			this.Cancelbutton.Text = Utilities.TS.Cancel;
			this.checkOperator.Text = Utilities.TS.Operator;
			this.checkCompany.Text = Utilities.TS.Company;
			this.checkContractor.Text = Utilities.TS.Contractor;
            this.checkNotes.Text = Utilities.TS.UserNotes;
            this.checkTestName.Text = Utilities.TS.sTestName;
            this.labelAlpha.Text = Utilities.TS.newAlpha;
            this.labelNum.Text = Utilities.TS.newNum;
            this.labelName.Text = Utilities.TS.newName;
            this.selGroupBox.Text = Utilities.TS.Select;
            this.radioAllFolders.Text = Utilities.TS.AllFolders;
            this.radioCurrentFolder.Text = Utilities.TS.CurrentFolder;

            // An id of -1, the TestEdit default, means there is no current folder, so that scope
            // and renaming are both disabled and the designer's default of all folders stays
            // selected.
            if (this.td.id != -1)
            {
                this.radioCurrentFolder.Checked = true;
                this.radioCurrentFolder.Text = Utilities.TS.CurrentFolder + "( " + this.td.sFoldername + " )";
                this.checkTestName.Enabled = true;
            }
            else
            {
                this.radioCurrentFolder.Enabled = false;
                this.checkTestName.Enabled = false;
            }

            // The edit boxes stay disabled until their checkbox is ticked; clearing them removes
            // the sample text placed there by InitializeComponent.
            this.textBoxAlpha.Enabled = false;
            this.textBoxNumeric.Enabled = false;

			//Disable the textboxes
			this.CompanyTextBox.Enabled = false;
			this.ContractorTextBox.Enabled = false;
			this.OperatorTextBox.Enabled = false;
			this.UserNotesTextBox.Enabled = false;

			//Clear the textboxes
			this.textBoxAlpha.Text = "";
            this.textBoxNumeric.Text = "";
            this.CompanyTextBox.Text = "";
			this.ContractorTextBox.Text = "";
			this.OperatorTextBox.Text = "";
			this.UserNotesTextBox.Text = "";
		}

		/// <summary>
		/// Works like the one-argument constructor, but takes its captions from MainForm.TS and
		/// puts mf.ProductName in front of the title.
		/// </summary>
		public MultiEditForm(MainForm mainform, TestEdit test)
		{
			////
			//// Required for Windows Form Designer support
			////
			InitializeComponent();
			this.mf = mainform;
			this.td = test;
			this.Text = mf.ProductName + " " + MainForm.TS.EditTests;
			this.OKbutton.Text = MainForm.TS.OK;
			this.Cancelbutton.Text = MainForm.TS.Cancel;
			this.checkOperator.Text = MainForm.TS.Operator;
			this.checkCompany.Text = MainForm.TS.Company;
			this.checkContractor.Text = MainForm.TS.Contractor;
            this.checkNotes.Text = MainForm.TS.UserNotes;
            this.checkTestName.Text = MainForm.TS.sTestName;
            this.labelAlpha.Text = MainForm.TS.newAlpha;
            this.labelNum.Text = MainForm.TS.newNum;
            this.labelName.Text = MainForm.TS.newName;
            this.selGroupBox.Text = MainForm.TS.Select;
            this.radioAllFolders.Text = MainForm.TS.AllFolders;
            this.radioCurrentFolder.Text = MainForm.TS.CurrentFolder;
            
            if (this.td.id != -1)
            {
                this.radioCurrentFolder.Checked = true;
                this.radioCurrentFolder.Text = MainForm.TS.CurrentFolder + "( " + this.td.sFoldername + " )";
                this.checkTestName.Enabled = true;
            }
            else
            {
                this.radioCurrentFolder.Enabled = false;
                checkTestName.Enabled = false;
            }
            this.textBoxAlpha.Enabled = false;
            this.textBoxNumeric.Enabled = false;
			//Disable the textboxes
			this.CompanyTextBox.Enabled = false;
			this.ContractorTextBox.Enabled = false;
			this.OperatorTextBox.Enabled = false;
			this.UserNotesTextBox.Enabled = false;

			//Clear the textboxes
			this.textBoxAlpha.Text = "";
            this.textBoxNumeric.Text = "";
            this.CompanyTextBox.Text = "";
			this.ContractorTextBox.Text = "";
			this.OperatorTextBox.Text = "";
			this.UserNotesTextBox.Text = "";
		}

		#endregion
		/// <summary>
		/// Runs only on OK. bAll and sFromAlpha are written before the digit check, so they keep
		/// their new values even when that check fails.
		/// </summary>
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
			//variable named all = True when all the tests in the project must be updated
			if (this.radioAllFolders.Checked)
				this.td.bAll = true;
			else
				this.td.bAll = false;
			if (this.checkTestName.Checked)
			{
                this.td.sFromAlpha = this.textBoxAlpha.Text;
                char myChar;
                string s = this.textBoxNumeric.Text;
                // Only the characters '0' to '9' pass; for "12a" the loop stops at 'a', warns,
                // refocuses the box and sets the form's result to Retry instead of OK.
                for (int i = 0; i < s.Length; i++)
                {
                    myChar = s[i];
                    if (myChar < '0' || myChar > '9')
                    {
                        XtraMessageBox.Show(Utilities.TS.errNotANumber, "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.textBoxNumeric.Focus();
                        this.DialogResult = DialogResult.Retry;
                        return;

                    }
                }
                this.td.sFromNum = this.textBoxNumeric.Text;
                // An empty box gives 0. Otherwise "0042" parses to 42, and the 4-character
                // MaxLength keeps typed values at or below 9999.
                if (this.td.sFromNum.Length == 0)
                    this.td.fromNum = 0;
                else
                    this.td.fromNum = Int32.Parse(this.td.sFromNum);
				// The bits are 2 for name, 4 for company, 8 for contractor, 16 for operator and 32
				// for notes. For example, company plus notes gives 4 | 32 = 36. The flag is only
				// ever ORed here, so bits already set on the passed TestEdit remain.
				td.updateFlag |= 2;
			}
			if (this.checkCompany.Checked)
			{
				// A checked field with an empty box stores the empty string, which is different
				// from leaving the field unchecked.
				this.td.sCompany = this.CompanyTextBox.Text;
				td.updateFlag |= 4;
			}
			if (this.checkContractor.Checked)
			{
				this.td.sContractor = this.ContractorTextBox.Text;
				td.updateFlag |= 8;
			}
			if (this.checkOperator.Checked)
			{
				this.td.sOperator = this.OperatorTextBox.Text;
				td.updateFlag |= 16;
			}
            if (this.checkNotes.Checked)
            {
                this.td.sUserNotes= this.UserNotesTextBox.Text;
                td.updateFlag |= 32;
            }
		}

		private void Cancelbutton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The folder name appears in the current-folder caption only while that option is the
		/// active one. This handler always uses Utilities.TS, whichever constructor was used.
		/// </summary>
		private void radioAllFolders_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioAllFolders.Checked)
				this.radioCurrentFolder.Text = Utilities.TS.CurrentFolder;
            else
    			this.radioCurrentFolder.Text = Utilities.TS.CurrentFolder + "( " + this.td.sFoldername + " )";
		}

		/// <summary>
		/// A test-name change is limited to the current folder: ticking it disables and clears the
		/// all-folders option. Unticking it re-enables that option but leaves current folder
		/// selected.
		/// </summary>
		private void checkTestName_CheckedChanged(object sender, System.EventArgs e)
		{
            if (this.checkTestName.Checked)
			{
                this.textBoxAlpha.Enabled = true;
                this.textBoxNumeric.Enabled = true;
                this.radioAllFolders.Enabled = false;
                this.radioAllFolders.Checked = false;
                this.radioCurrentFolder.Checked = true;
            }
            else
            {
                this.textBoxAlpha.Enabled = false;
                this.textBoxNumeric.Enabled = false;
                this.radioAllFolders.Enabled = true;
            }
        }

		/// <summary>
		/// This handler and the three after it keep each text box's Enabled state equal to its
		/// checkbox.
		/// </summary>
		private void checkCompany_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkCompany.Checked)
				this.CompanyTextBox.Enabled = true;
			else
				this.CompanyTextBox.Enabled = false;
		}

		private void checkContractor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkContractor.Checked)
				this.ContractorTextBox.Enabled = true;
			else
				this.ContractorTextBox.Enabled = false;
		}

		private void checkOperator_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkOperator.Checked)
				this.OperatorTextBox.Enabled = true;
			else
				this.OperatorTextBox.Enabled = false;
		}

		private void checkNotes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.checkNotes.Checked)
				this.UserNotesTextBox.Enabled = true;
			else
				this.UserNotesTextBox.Enabled = false;
		}

        /// <summary>
        /// Shows a preview of the starting name, for example "AB" and "12" give "AB12". The numeric
        /// handler below builds the same text, so an edit to either box updates it.
        /// </summary>
        private void textBoxAlpha_TextChanged(object sender, EventArgs e)
        {
            this.fromName.Text = this.textBoxAlpha.Text + this.textBoxNumeric.Text;
        }

        private void textBoxNumeric_TextChanged(object sender, EventArgs e)
        {
            this.fromName.Text = this.textBoxAlpha.Text + this.textBoxNumeric.Text;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets layout, tab order and event wiring. The sample texts fill each box to its
		/// MaxLength, and the constructors clear them; radioAllFolders starts checked.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiEditForm));
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.OKbutton = new System.Windows.Forms.Button();
            this.CompanyTextBox = new System.Windows.Forms.TextBox();
            this.OperatorTextBox = new System.Windows.Forms.TextBox();
            this.UserNotesTextBox = new System.Windows.Forms.TextBox();
            this.ContractorTextBox = new System.Windows.Forms.TextBox();
            this.checkCompany = new System.Windows.Forms.CheckBox();
            this.checkContractor = new System.Windows.Forms.CheckBox();
            this.checkOperator = new System.Windows.Forms.CheckBox();
            this.checkNotes = new System.Windows.Forms.CheckBox();
            this.selGroupBox = new System.Windows.Forms.GroupBox();
            this.radioCurrentFolder = new System.Windows.Forms.RadioButton();
            this.radioAllFolders = new System.Windows.Forms.RadioButton();
            this.checkTestName = new System.Windows.Forms.CheckBox();
            this.textBoxAlpha = new System.Windows.Forms.TextBox();
            this.textBoxNumeric = new System.Windows.Forms.TextBox();
            this.labelAlpha = new System.Windows.Forms.Label();
            this.labelNum = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fromName = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.selGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(255, 317);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(101, 23);
            this.Cancelbutton.TabIndex = 10;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(148, 317);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(101, 23);
            this.OKbutton.TabIndex = 9;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // CompanyTextBox
            // 
            this.CompanyTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CompanyTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CompanyTextBox.Location = new System.Drawing.Point(114, 91);
            this.CompanyTextBox.MaxLength = 32;
            this.CompanyTextBox.Name = "CompanyTextBox";
            this.CompanyTextBox.Size = new System.Drawing.Size(239, 20);
            this.CompanyTextBox.TabIndex = 1;
            this.CompanyTextBox.Text = "01234567890123456789012345678901";
            // 
            // OperatorTextBox
            // 
            this.OperatorTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.OperatorTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.OperatorTextBox.Location = new System.Drawing.Point(114, 149);
            this.OperatorTextBox.MaxLength = 32;
            this.OperatorTextBox.Name = "OperatorTextBox";
            this.OperatorTextBox.Size = new System.Drawing.Size(239, 20);
            this.OperatorTextBox.TabIndex = 5;
            this.OperatorTextBox.Text = "Operator Name";
            // 
            // UserNotesTextBox
            // 
            this.UserNotesTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.UserNotesTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.UserNotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.UserNotesTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UserNotesTextBox.Location = new System.Drawing.Point(114, 179);
            this.UserNotesTextBox.MaxLength = 50;
            this.UserNotesTextBox.Multiline = true;
            this.UserNotesTextBox.Name = "UserNotesTextBox";
            this.UserNotesTextBox.Size = new System.Drawing.Size(239, 43);
            this.UserNotesTextBox.TabIndex = 7;
            this.UserNotesTextBox.Text = "01234567890123456789012345678901234567890123456789";
            // 
            // ContractorTextBox
            // 
            this.ContractorTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ContractorTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ContractorTextBox.Location = new System.Drawing.Point(114, 120);
            this.ContractorTextBox.MaxLength = 32;
            this.ContractorTextBox.Name = "ContractorTextBox";
            this.ContractorTextBox.Size = new System.Drawing.Size(239, 20);
            this.ContractorTextBox.TabIndex = 3;
            this.ContractorTextBox.Text = "Contractor Name";
            // 
            // checkCompany
            // 
            this.checkCompany.Location = new System.Drawing.Point(11, 102);
            this.checkCompany.Name = "checkCompany";
            this.checkCompany.Size = new System.Drawing.Size(94, 17);
            this.checkCompany.TabIndex = 0;
            this.checkCompany.Text = "Company";
            this.checkCompany.UseVisualStyleBackColor = true;
            this.checkCompany.CheckedChanged += new System.EventHandler(this.checkCompany_CheckedChanged);
            // 
            // checkContractor
            // 
            this.checkContractor.Location = new System.Drawing.Point(11, 129);
            this.checkContractor.Name = "checkContractor";
            this.checkContractor.Size = new System.Drawing.Size(99, 17);
            this.checkContractor.TabIndex = 2;
            this.checkContractor.Text = "Contractor";
            this.checkContractor.UseVisualStyleBackColor = true;
            this.checkContractor.CheckedChanged += new System.EventHandler(this.checkContractor_CheckedChanged);
            // 
            // checkOperator
            // 
            this.checkOperator.Location = new System.Drawing.Point(11, 156);
            this.checkOperator.Name = "checkOperator";
            this.checkOperator.Size = new System.Drawing.Size(91, 17);
            this.checkOperator.TabIndex = 4;
            this.checkOperator.Text = "Operator";
            this.checkOperator.UseVisualStyleBackColor = true;
            this.checkOperator.CheckedChanged += new System.EventHandler(this.checkOperator_CheckedChanged);
            // 
            // checkNotes
            // 
            this.checkNotes.Location = new System.Drawing.Point(11, 183);
            this.checkNotes.Name = "checkNotes";
            this.checkNotes.Size = new System.Drawing.Size(103, 17);
            this.checkNotes.TabIndex = 6;
            this.checkNotes.Text = "User Notes";
            this.checkNotes.UseVisualStyleBackColor = true;
            this.checkNotes.CheckedChanged += new System.EventHandler(this.checkNotes_CheckedChanged);
            // 
            // selGroupBox
            // 
            this.selGroupBox.Controls.Add(this.radioCurrentFolder);
            this.selGroupBox.Controls.Add(this.radioAllFolders);
            this.selGroupBox.Location = new System.Drawing.Point(9, 231);
            this.selGroupBox.Name = "selGroupBox";
            this.selGroupBox.Size = new System.Drawing.Size(344, 78);
            this.selGroupBox.TabIndex = 8;
            this.selGroupBox.TabStop = false;
            this.selGroupBox.Text = "Select";
            // 
            // radioCurrentFolder
            // 
            this.radioCurrentFolder.AutoSize = true;
            this.radioCurrentFolder.Location = new System.Drawing.Point(15, 42);
            this.radioCurrentFolder.Name = "radioCurrentFolder";
            this.radioCurrentFolder.Size = new System.Drawing.Size(192, 17);
            this.radioCurrentFolder.TabIndex = 0;
            this.radioCurrentFolder.Text = "Update all tests in the current folder";
            this.radioCurrentFolder.UseVisualStyleBackColor = true;
            // 
            // radioAllFolders
            // 
            this.radioAllFolders.AutoSize = true;
            this.radioAllFolders.Checked = true;
            this.radioAllFolders.Location = new System.Drawing.Point(15, 19);
            this.radioAllFolders.Name = "radioAllFolders";
            this.radioAllFolders.Size = new System.Drawing.Size(162, 17);
            this.radioAllFolders.TabIndex = 1;
            this.radioAllFolders.TabStop = true;
            this.radioAllFolders.Text = "Update all tests in the project";
            this.radioAllFolders.UseVisualStyleBackColor = true;
            this.radioAllFolders.CheckedChanged += new System.EventHandler(this.radioAllFolders_CheckedChanged);
            // 
            // checkTestName
            // 
            this.checkTestName.Location = new System.Drawing.Point(6, 13);
            this.checkTestName.Name = "checkTestName";
            this.checkTestName.Size = new System.Drawing.Size(78, 61);
            this.checkTestName.TabIndex = 11;
            this.checkTestName.Text = "Test Name";
            this.checkTestName.UseVisualStyleBackColor = true;
            this.checkTestName.CheckedChanged += new System.EventHandler(this.checkTestName_CheckedChanged);
            // 
            // textBoxAlpha
            // 
            this.textBoxAlpha.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxAlpha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxAlpha.Location = new System.Drawing.Point(198, 13);
            this.textBoxAlpha.MaxLength = 64;
            this.textBoxAlpha.Name = "textBoxAlpha";
            this.textBoxAlpha.Size = new System.Drawing.Size(146, 20);
            this.textBoxAlpha.TabIndex = 12;
            this.textBoxAlpha.Text = "0123456789012345678901234567890123456789012345678901234567890123";
            this.textBoxAlpha.TextChanged += new System.EventHandler(this.textBoxAlpha_TextChanged);
            // 
            // textBoxNumeric
            // 
            this.textBoxNumeric.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxNumeric.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxNumeric.Location = new System.Drawing.Point(198, 37);
            this.textBoxNumeric.MaxLength = 4;
            this.textBoxNumeric.Name = "textBoxNumeric";
            this.textBoxNumeric.Size = new System.Drawing.Size(38, 20);
            this.textBoxNumeric.TabIndex = 13;
            this.textBoxNumeric.Text = "9999";
            this.textBoxNumeric.TextChanged += new System.EventHandler(this.textBoxNumeric_TextChanged);
            // 
            // labelAlpha
            // 
            this.labelAlpha.Location = new System.Drawing.Point(86, 13);
            this.labelAlpha.Name = "labelAlpha";
            this.labelAlpha.Size = new System.Drawing.Size(106, 20);
            this.labelAlpha.TabIndex = 14;
            this.labelAlpha.Text = "from Alpha";
            // 
            // labelNum
            // 
            this.labelNum.Location = new System.Drawing.Point(86, 37);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new System.Drawing.Size(106, 20);
            this.labelNum.TabIndex = 15;
            this.labelNum.Text = "from Numeric";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAlpha);
            this.groupBox1.Controls.Add(this.labelNum);
            this.groupBox1.Controls.Add(this.textBoxAlpha);
            this.groupBox1.Controls.Add(this.fromName);
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.textBoxNumeric);
            this.groupBox1.Controls.Add(this.checkTestName);
            this.groupBox1.Location = new System.Drawing.Point(9, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 83);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // fromName
            // 
            this.fromName.AutoSize = true;
            this.fromName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.fromName.Location = new System.Drawing.Point(195, 61);
            this.fromName.Name = "fromName";
            this.fromName.Size = new System.Drawing.Size(35, 13);
            this.fromName.TabIndex = 18;
            this.fromName.Text = "label2";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(86, 61);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(106, 19);
            this.labelName.TabIndex = 17;
            this.labelName.Text = "from Name";
            // 
            // MultiEditForm
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(365, 345);
            this.Controls.Add(this.selGroupBox);
            this.Controls.Add(this.checkNotes);
            this.Controls.Add(this.checkOperator);
            this.Controls.Add(this.checkContractor);
            this.Controls.Add(this.checkCompany);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.CompanyTextBox);
            this.Controls.Add(this.OperatorTextBox);
            this.Controls.Add(this.UserNotesTextBox);
            this.Controls.Add(this.ContractorTextBox);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MultiEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Multiple Tests";
            this.selGroupBox.ResumeLayout(false);
            this.selGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    /// <summary>
    /// A plain data holder passed into the dialog and filled in by it. Its defaults are id -1, bAll
    /// true and updateFlag 0.
    /// </summary>
    public class TestEdit
    {
        public int fromNum = 0;
        /// <summary>
        /// Written together with fromNum only when the test-name option is checked; bit 2 of
        /// updateFlag marks that case.
        /// </summary>
        public string sFromAlpha;
        public string sFromNum;
        public string sCompany;
        public string sContractor;
        public string sOperator;
        public string sUserNotes;
        public string sFoldername;
        /// <summary>
        /// True when every test in the project is in scope, false when only the current folder is.
        /// </summary>
        public bool bAll = true;
        /// <summary>
        /// A bit mask of the fields chosen on OK, built from bits 2 through 32.
        /// </summary>
        public short updateFlag = 0;
        /// <summary>
        /// -1 disables the current-folder option and test renaming in the dialog.
        /// </summary>
        public int id = -1;
    }
}
