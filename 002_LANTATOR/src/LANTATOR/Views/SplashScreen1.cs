using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LANTATOR.Views
{
    /// <summary>
    /// The form the program runs: it shows the splash while the main window is made, then hides
    /// and closes, ending the program, when the main window closes.
    /// </summary>
    public class SplashScreen1 : Form
    {
        private Label labelStatus;
        private MainForm mainForm;

        public SplashScreen1()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 160);
            BackColor = Color.White;

            Label labelTitle = new Label();
            labelTitle.Text = Application.ProductName;
            labelTitle.Font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold);
            labelTitle.Dock = DockStyle.Fill;
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelStatus = new Label();
            labelStatus.Text = Utilities.TS.Starting;
            labelStatus.Dock = DockStyle.Bottom;
            labelStatus.Height = 30;
            labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labelTitle);
            Controls.Add(labelStatus);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ShowStatus(Utilities.TS.Loading);
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = new DevExpress.UserSkins.SkinProject20().SkinInfo1[0];
            mainForm = new MainForm();

            // Settings of another program version are cleared; the storage then holds this version.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (version != mainForm.storage["IDCversion"] as string)
            {
                Utilities.OnStartDifferentIDCversion(mainForm);
                mainForm.SaveLanguageSetting();
            }

            if (Utilities.StartupProjectFile != string.Empty)
            {
                ShowStatus(Utilities.TS.OpeningProject);
                mainForm.OpenProject(Utilities.StartupProjectFile);
            }
            mainForm.FormClosed += delegate { Close(); };
            mainForm.Show();
            Hide();
        }

        private void ShowStatus(string text)
        {
            labelStatus.Text = text;
            // The window is put on screen and painted before the next step of the start.
            Application.DoEvents();
        }
    }
}
