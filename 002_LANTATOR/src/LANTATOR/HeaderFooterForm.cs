/*
 * Runs a dialog where the user picks what goes in the left, center and right slots of a page
 * header and footer, the font size of each, and a logo image. All settings live in MF.storage as
 * strings. The constructor fills the choices, fills in missing storage keys, then restores saved
 * selections; each selection change shows or hides that slot's text box through comboBoxHandler.
 * OK writes every value back and calls Save, while Cancel writes nothing. The loaded image is kept
 * in the logo field and exposed through Logo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LANTATOR
{
    public partial class HeaderFooterForm : Form
    {
        MainForm MF;
        /// <summary>
        /// The member order must match the items array and the combo box indexes: comboBoxHandler
        /// casts SelectedIndex straight to this enum, and the stored "...Type" values are these
        /// indexes as strings. Reordering either side breaks the mapping.
        /// </summary>
        private enum EntryType
        {
            Blank,Logo,pageNumber,Date,DateTime,LongDate,LongDateTime,Text
        }
        /// <summary>
        /// Stays null until an image loads from the stored path or from Browse;
        /// buttonDefaultLogo_Click sets it back to null.
        /// </summary>
        private Bitmap logo;

        public Bitmap Logo
        {
            get { return logo; }
        }
        
        /// <summary>
        /// Only keys that are still null get a default: type "0" (Blank), empty slot text, empty
        /// logo path and font size "10". Existing values are kept. This must run before the
        /// constructor parses the type strings, because int.Parse throws on null.
        /// </summary>
        private void initializeStorage()
        {       
            if (MF.storage["HeaderLeftType"] == null) MF.storage["HeaderLeftType"] = "0";
            if (MF.storage["HeaderLeft"] == null) MF.storage["HeaderLeft"] = string.Empty;

            if (MF.storage["HeaderCenterType"] == null) MF.storage["HeaderCenterType"] = "0";
            if (MF.storage["HeaderCenter"] == null) MF.storage["HeaderCenter"] = string.Empty;

            if (MF.storage["HeaderRightType"] == null) MF.storage["HeaderRightType"] = "0";
            if (MF.storage["HeaderRight"] == null) MF.storage["HeaderRight"] = string.Empty;

            if (MF.storage["FooterLeftType"] == null) MF.storage["FooterLeftType"] = "0";
            if (MF.storage["FooterLeft"] == null) MF.storage["FooterLeft"] = string.Empty;

            if (MF.storage["FooterCenterType"] == null) MF.storage["FooterCenterType"] = "0";
            if (MF.storage["FooterCenter"] == null) MF.storage["FooterCenter"] = string.Empty;

            if (MF.storage["FooterRightType"] == null) MF.storage["FooterRightType"] = "0";
            if (MF.storage["FooterRight"] == null) MF.storage["FooterRight"] = string.Empty;

            if (MF.storage["LogoPath"] == null) MF.storage["LogoPath"] = string.Empty;

            if (MF.storage["HeaderFontSize"] == null) MF.storage["HeaderFontSize"] = "10";
            if (MF.storage["FooterFontSize"] == null) MF.storage["FooterFontSize"] = "10";
        }
        
        /// <summary>
        /// Translated labels for the combo boxes; index i is the label for EntryType value i.
        /// </summary>
        string[] items = new string[8];

        public HeaderFooterForm(MainForm mainform)
        {
            MF = mainform;
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the texts of the controls that
            // call creates.
            TranslateText();

            // Starts with the designer size of the preview box, "128 x 57", and is replaced only
            // if a stored logo loads.
            labelLogoDimensions.Text = pictureBoxLogo.Width.ToString() + " x " + pictureBoxLogo.Height.ToString();

            // Slot 0 (Blank) shows as a single space.
            items[0] = " ";
            items[1] = MF.tr.Logo;
            items[2] = MF.tr.PageNumber;
            items[3] = MF.tr.Date;
            items[4] = MF.tr.DateTime;
            items[5] = MF.tr.LongDate;
            items[6] = MF.tr.LongDateTime;
            items[7] = MF.tr.Text;

            foreach (string s in items)
            {
                comboBoxHeaderLeft.Items.Add(s);
                comboBoxHeaderCenter.Items.Add(s);
                comboBoxHeaderRight.Items.Add(s);

                comboBoxFooterLeft.Items.Add(s);
                comboBoxFooterCenter.Items.Add(s);
                comboBoxFooterRight.Items.Add(s);
            }

            // Adds nine sizes, 6 through 14, as strings, so a stored value such as "10" matches an
            // item by string equality.
            for (uint i = 6; i <= 14; i++)
            {
                comboBoxHeaderFontSize.Items.Add(i.ToString());
                comboBoxFooterFontSize.Items.Add(i.ToString());
            }
            
            // Defaults must exist before the lookups below read and parse them.
            initializeStorage();
                        
            // A stored type such as "7" is parsed to index 7 and picks items[7], the Text label.
            // Setting SelectedItem raises SelectedIndexChanged, so comboBoxHandler shows or hides
            // the paired text box right here.
            comboBoxHeaderLeft.SelectedItem = items[int.Parse(((string)MF.storage["HeaderLeftType"]))];
            comboBoxHeaderRight.SelectedItem = items[int.Parse(((string)MF.storage["HeaderRightType"]))];
            comboBoxHeaderCenter.SelectedItem = items[int.Parse(((string)MF.storage["HeaderCenterType"]))];

            comboBoxFooterLeft.SelectedItem = items[int.Parse(((string)MF.storage["FooterLeftType"]))];
            comboBoxFooterCenter.SelectedItem = items[int.Parse(((string)MF.storage["FooterCenterType"]))];
            comboBoxFooterRight.SelectedItem = items[int.Parse(((string)MF.storage["FooterRightType"]))];

            // The stored string selects an entry only when it equals one of "6" to "14".
            comboBoxHeaderFontSize.SelectedItem = ((string)MF.storage["HeaderFontSize"]);
            comboBoxFooterFontSize.SelectedItem = ((string)MF.storage["FooterFontSize"]);

            // These assignments come after the combo selections, whose handlers clear the text of
            // hidden boxes. As a result, the stored text is restored into each box whatever its
            // type.
            textBoxHeaderLeft.Text = ((string)MF.storage["HeaderLeft"]);
            textBoxHeaderCenter.Text = ((string)MF.storage["HeaderCenter"]);
            textBoxHeaderRight.Text = ((string)MF.storage["HeaderRight"]);

            textBoxFooterLeft.Text = ((string)MF.storage["FooterLeft"]);
            textBoxFooterCenter.Text = ((string)MF.storage["FooterCenter"]);
            textBoxFooterRight.Text = ((string)MF.storage["FooterRight"]);

            textBoxLogoPath.Text = ((string)MF.storage["LogoPath"]);

            // An empty path means no custom logo, so no load is tried and the designer's image
            // stays.
            if (((string)MF.storage["LogoPath"])!=string.Empty)
            {
                try
                {
                    logo = new Bitmap(textBoxLogoPath.Text);
                    labelLogoDimensions.Text = logo.Width.ToString() + " x " + logo.Height.ToString();
                    pictureBoxLogo.Image = logo;
                    // The preview is capped at 100 high and 300 wide, without changing the image
                    // itself. For example, a 640 x 80 image gives a 300 x 80 box, while the label
                    // still reads "640 x 80".
                    if (logo.Height > 100) pictureBoxLogo.Height = 100; else pictureBoxLogo.Height = logo.Height;
                    if (logo.Width > 300) pictureBoxLogo.Width = 300; else pictureBoxLogo.Width = logo.Width;
                }
                catch (Exception)
                {
                    // If loading fails, logo stays null and the label keeps the designer size, but
                    // the path text box still shows the stored path.
                    MessageBox.Show("Error opening file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Replaces the designer's English texts with MF.tr strings and appends ':' to the field
        /// labels, so Left becomes Left plus ":".
        /// </summary>
        private void TranslateText()
        {
            groupBoxHeader.Text = MF.tr.Header;
            groupBoxFooter.Text = MF.tr.Footer;
            groupBoxLogo.Text = MF.tr.Logo;

            buttonBrowseLogo.Text = MF.tr.Browse;
            buttonOK.Text = MF.tr.OK;
            buttonCancel.Text = MF.tr.Cancel;
            buttonDefaultLogo.Text = MF.tr.Default;

            labelFooterLeft.Text = MF.tr.Left + ':';
            labelFooterCenter.Text = MF.tr.Center + ':';
            labelFooterRight.Text = MF.tr.Right + ':';

            labelFooterFontSize.Text = MF.tr.FontSize + ':';

            labelHeaderLeft.Text = MF.tr.Left + ':';
            labelHeaderCenter.Text = MF.tr.Center + ':';
            labelHeaderRight.Text = MF.tr.Right + ':';

            labelHeaderFontSize.Text = MF.tr.FontSize + ':';

            Text = MF.tr.Header + " & " + MF.tr.Footer;
        }

        /// <summary>
        /// This and the other non-Text handlers below do the same thing: hide, disable and lock the
        /// slot's text box and erase its text. Because of this, choosing any non-Text entry
        /// discards typed text.
        /// </summary>
        private void Date(TextBox textbox)
        {          
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void DateTime(TextBox textbox)
        {           
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void LongDate(TextBox textbox)
        {            
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void LongDateTime(TextBox textbox)
        {         
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void selectLogo(TextBox textbox)
        {
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void Blank(TextBox textbox)
        {
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        private void PageNum(TextBox textbox)
        {
            textbox.Visible = false;
            textbox.Enabled = false;
            textbox.ReadOnly = true;
            textbox.Text = string.Empty;
        }
        /// <summary>
        /// Unlike the other handlers, this one leaves the current text in place, so switching back
        /// to Text after a restore shows the stored text.
        /// </summary>
        private void selectText(TextBox textbox)
        {
            textbox.Visible = true;
            textbox.Enabled = true;
            textbox.ReadOnly = false;
        }
        /// <summary>
        /// Maps the sender's SelectedIndex to EntryType. An index of -1 (no selection) matches no
        /// case and leaves the text box as it is.
        /// </summary>
        private void comboBoxHandler(object sender, TextBox textbox)
        {
            switch ((EntryType)((ComboBox)sender).SelectedIndex)
            {
                case EntryType.Blank: Blank(textbox);
                    break;
                case EntryType.Date: Date(textbox);
                    break;
                case EntryType.DateTime: DateTime(textbox);
                    break;
                case EntryType.LongDate: LongDate(textbox);
                    break;
                case EntryType.LongDateTime: LongDateTime(textbox);
                    break;
                case EntryType.pageNumber: PageNum(textbox);
                    break;
                case EntryType.Logo: selectLogo(textbox);
                    break;
                case EntryType.Text: selectText(textbox);
                    break;
            }
        }
        /// <summary>
        /// Each combo box is paired with the text box in the same row; the five handlers below
        /// follow the same pattern.
        /// </summary>
        private void comboBoxHeaderLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxHeaderLeft);
        }
        private void comboBoxHeaderCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxHeaderCenter);
        }

        private void comboBoxHeaderRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxHeaderRight);
        }

        private void comboBoxFooterLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxFooterLeft);
        }

        private void comboBoxFooterCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxFooterCenter);
        }

        private void comboBoxFooterRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxHandler(sender, textBoxFooterRight);
        }

        /// <summary>
        /// Each slot's type is saved as its index string, for example "3" for Date, next to its
        /// text box contents. Font sizes are taken from the combo Text. Save runs last, after all
        /// keys are set. The designer gives this button DialogResult.OK, so the dialog closes after
        /// this handler.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            
            MF.storage["HeaderLeftType"] = comboBoxHeaderLeft.SelectedIndex.ToString();
            MF.storage["HeaderLeft"] = textBoxHeaderLeft.Text;

            MF.storage["HeaderCenterType"] = comboBoxHeaderCenter.SelectedIndex.ToString();
            MF.storage["HeaderCenter"] = textBoxHeaderCenter.Text;

            MF.storage["HeaderRightType"] = comboBoxHeaderRight.SelectedIndex.ToString();
            MF.storage["HeaderRight"] = textBoxHeaderRight.Text;

            MF.storage["FooterLeftType"] = comboBoxFooterLeft.SelectedIndex.ToString();
            MF.storage["FooterLeft"] = textBoxFooterLeft.Text;

            MF.storage["FooterCenterType"] = comboBoxFooterCenter.SelectedIndex.ToString();
            MF.storage["FooterCenter"] = textBoxFooterCenter.Text;

            MF.storage["FooterRightType"] = comboBoxFooterRight.SelectedIndex.ToString();
            MF.storage["FooterRight"] = textBoxFooterRight.Text;

            MF.storage["LogoPath"] = textBoxLogoPath.Text;

            MF.storage["HeaderFontSize"] = comboBoxHeaderFontSize.Text;
            MF.storage["FooterFontSize"] = comboBoxFooterFontSize.Text;

            MF.storage.Save();
        }

        /// <summary>
        /// Cancel saves nothing; any changes stay only in the discarded dialog, though logo may
        /// already have been replaced by Browse.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The filter shows .bmp files under the translated Bitmap label, plus .jpg files.
        /// </summary>
        private void buttonBrowseLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = MF.tr.Bitmap + " (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If the Bitmap constructor throws, the assignments below are skipped, so
                    // logo, the path and the preview keep their previous values.
                    logo = new Bitmap(openDialog.FileName);
                    textBoxLogoPath.Text = openDialog.FileName.ToString();
                    labelLogoDimensions.Text = logo.Width.ToString() + " x " + logo.Height.ToString();
                    pictureBoxLogo.Image = logo;
                    // Applies the same 100 by 300 preview cap used when a stored logo loads.
                    if (logo.Height > 100) pictureBoxLogo.Height = 100; else pictureBoxLogo.Height = logo.Height;
                    if (logo.Width > 300) pictureBoxLogo.Width = 300; else pictureBoxLogo.Width = logo.Width;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error opening file", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Shows the built-in resource image at its full size, with no cap. The path is cleared so
        /// OK stores an empty LogoPath and the next opening skips loading; logo becomes null.
        /// </summary>
        private void buttonDefaultLogo_Click(object sender, EventArgs e)
        {
            pictureBoxLogo.Image = LANTATOR.Properties.Resources.belrotix;
            pictureBoxLogo.Height = pictureBoxLogo.Image.Height;
            pictureBoxLogo.Width = pictureBoxLogo.Image.Width;
            labelLogoDimensions.Text = pictureBoxLogo.Image.Width.ToString() + " x " + pictureBoxLogo.Image.Height.ToString();
            textBoxLogoPath.Text = string.Empty;
            logo = null;
        }
    }
}
