/*
 * User control that lets a user pick an image file and store it as the logo of an LRSProject.
 * InitLogo first runs the project's logo table-edit query and, only when that call returns true,
 * saves the picture currently shown (the built-in resource image until Browse replaces it) through
 * SaveLogo; it then shows whatever DataSourceHelper.GetLogo returns. Browse changes only the
 * displayed picture, and nothing is stored until Save, which needs a project set through the
 * constructor or the Project property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static LANTATOR.Utilities;

namespace LANTATOR
{
    public class LogoChanger : DevExpress.XtraEditors.XtraUserControl
    {
        private PictureBox imgLogoContainer;
        private DevExpress.XtraEditors.SimpleButton iSave;
        private DevExpress.XtraEditors.SimpleButton iBrowse;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private IContainer components = null;

        /// <summary>
        /// This class allows users to modify the project for their LRS (to add their company logo to reports and pdfs for example).
        /// </summary>
        public LogoChanger()
        {
            InitializeComponent();
        }

        public LogoChanger(LRSProject Project) : this()
        {
            _project = Project;
        }

        private LRSProject _project;

        public LRSProject Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// Call after a project has been set; with a null project it returns without touching the
        /// database or the picture.
        /// </summary>
        public void InitLogo()
        {
            if (_project == null) return;
            EnsureLogoExists();
            ShowLogo();
        }

        private void ShowLogo()
        {
            // A null logo leaves the current picture in place, so the default resource image stays
            // visible.
            var image = DataSourceHelper.GetLogo(_project);
            if (image != null)
                imgLogoContainer.Image = image;
        }

        private void EnsureLogoExists()
        {
            // The displayed image is written only when the query call returns true; otherwise
            // InitLogo goes straight to showing the stored logo.
            if (EditProjectTable()) AddDefaultLogo();
        }

        private bool AddDefaultLogo()
        {
            // Saves whatever picture is on screen at this moment, so calling it before Browse
            // stores the resource image.
            var image = imgLogoContainer.Image;
            return _project.SaveLogo(image);
        }

        private bool EditProjectTable()
        {
            return _project.ExecuteQuery(DataSourceHelper.SQLEditProjectTableforLogo, false);
        }

        private void iBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                lblStatus.Text = "";
                var dialog = new OpenFileDialog();
                dialog.Filter = "(*.BMP;*.JPG;*.GIF;*.JPEG;*.PNG;*.ICO)|*.BMP;*.JPG;*.GIF;*.JPEG;*.PNG;*.ICO";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string location = dialog.FileName;
                    if (location == "")
                        return;
                    imgLogoContainer.Image = new Bitmap(Image.FromFile(location));
                }
            }
            catch (Exception exp)
            {
                // Any failure, such as a file that cannot be read as an image, is reported in a
                // message box and the previous picture stays.
                MessageBox.Show(exp.Message);
            }
        }

        private void iSave_Click(object sender, EventArgs e)
        {
            if (_project == null)
            {
                lblStatus.Text = TS.PlLoadPrjFirst;
                return;
            }
            // With no picture shown, Save does nothing and the status text is left as it was.
            if (imgLogoContainer.Image != null)
            {
                if (AddDefaultLogo())
                {
                    lblStatus.Text = TS.LogoSavedSuccessfully;
                    // On success the hosting form closes, so the success text stays visible only
                    // when the control has no parent form.
                    if (ParentForm != null) ParentForm.Close();
                }
                else
                    lblStatus.Text = TS.SelLogoCouldNotSave;
            }
        }

        /// <summary>
        /// Write-only, so callers can change the button caption but cannot read it back through
        /// this property.
        /// </summary>
        public string BrowseLabel
        {
            set { iBrowse.Text = value; }
        }

        public string SaveLabel
        {
            set { iSave.Text = value; }
        }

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
            this.imgLogoContainer = new PictureBox();
            this.iSave = new DevExpress.XtraEditors.SimpleButton();
            this.iBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.imgLogoContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // imgLogoContainer
            // 
            this.imgLogoContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.imgLogoContainer.Image = Properties.Resources.JalroRix_logo_rgb;
            this.imgLogoContainer.Location = new Point(4, 0);
            this.imgLogoContainer.Name = "imgLogoContainer";
            this.imgLogoContainer.Size = new Size(336, 97);
            this.imgLogoContainer.SizeMode = PictureBoxSizeMode.Zoom;
            this.imgLogoContainer.TabIndex = 3;
            this.imgLogoContainer.TabStop = false;
            // 
            // iSave
            // 
            this.iSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.iSave.Location = new Point(199, 103);
            this.iSave.Name = "iSave";
            this.iSave.Size = new Size(141, 23);
            this.iSave.TabIndex = 1;
            this.iSave.Text = "Save Changes";
            this.iSave.Click += new EventHandler(this.iSave_Click);
            // 
            // iBrowse
            // 
            this.iBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.iBrowse.Location = new Point(54, 103);
            this.iBrowse.Name = "iBrowse";
            this.iBrowse.Size = new Size(141, 23);
            this.iBrowse.TabIndex = 0;
            this.iBrowse.Text = "Browse";
            this.iBrowse.Click += new EventHandler(this.iBrowse_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStatus.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStatus.Location = new Point(4, 105);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(154, 0);
            this.lblStatus.TabIndex = 4;
            // 
            // LogoChanger
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.iBrowse);
            this.Controls.Add(this.iSave);
            this.Controls.Add(this.imgLogoContainer);
            this.Name = "LogoChanger";
            this.Size = new Size(347, 132);
            ((ISupportInitialize)(this.imgLogoContainer)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
