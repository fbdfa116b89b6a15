using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace LANTATOR
{
    /// <summary>
    /// The wait form shown through SplashScreenManager while data loads: a caption, the
    /// description that SetWaitFormDescription sends and a running bar.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        protected Label lblCaption;
        protected Label lblDescription;
        protected ProgressBar progressBar;

        public WaitForm1()
        {
            lblCaption = new Label();
            lblCaption.Font = new Font(Font, FontStyle.Bold);
            lblCaption.SetBounds(12, 8, 236, 16);
            lblDescription = new Label();
            lblDescription.SetBounds(12, 26, 236, 16);
            progressBar = new ProgressBar();
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.SetBounds(12, 46, 236, 14);
            Controls.AddRange(new Control[] { lblCaption, lblDescription, progressBar });
            SetCaption(Utilities.TS.PleaseWait);
            SetDescription(Utilities.TS.Loading);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            lblDescription.Text = description;
        }
    }

    /// <summary>
    /// The wait form of the report building, with a cancel button. Cancel sets
    /// AllProcessessShouldBreak, which the report code polls to stop; each new form clears it.
    /// </summary>
    public class WaitForm2 : WaitForm1
    {
        public static bool AllProcessessShouldBreak;

        public WaitForm2()
        {
            AllProcessessShouldBreak = false;
            Button btnCancel = new Button();
            btnCancel.Text = Utilities.TS.Cancel;
            btnCancel.SetBounds(173, 66, 75, 23);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(btnCancel);
            ClientSize = new Size(260, 98);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AllProcessessShouldBreak = true;
            ((Button)sender).Enabled = false;
        }
    }

    /// <summary>
    /// The wait form of uploads: its bar shows the percentage that SetProgress sends.
    /// </summary>
    public class WaitFormProgressbar : WaitForm1
    {
        public enum WaitFormCommand
        {
            SetProgress
        }

        public WaitFormProgressbar()
        {
            progressBar.Style = ProgressBarStyle.Continuous;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            if (cmd.Equals(WaitFormCommand.SetProgress))
                progressBar.Value = Math.Max(0, Math.Min(100, Convert.ToInt32(arg)));
        }
    }
}
