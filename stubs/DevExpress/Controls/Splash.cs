// Stand-in for the DevExpress WinForms controls: wait forms and the splash screen manager
// (DevExpress.XtraWaitForm, DevExpress.XtraSplashScreen). The wait form is shown on the calling
// thread (Mono's X11 driver hangs when a second UI thread pumps events while the first one paints)
// and takes its clicks, a cancel button's, whenever a description or command is sent to it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    // The base of the program's wait forms: a small borderless form centred on the screen.
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(260, 70);
        }

        public virtual void SetCaption(string caption)
        {
            Text = caption;
        }

        public virtual void SetDescription(string description)
        {
        }

        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum ParentFormState
    {
        Unlocked,
        Locked
    }

    public class SplashScreenManager
    {
        static readonly SplashScreenManager manager = new SplashScreenManager();
        Form form;
        Form lockedParent;

        public static SplashScreenManager Default
        {
            get { return manager; }
        }

        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            ShowForm(parentForm, formType, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened, ParentFormState.Unlocked);
        }

        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened, ParentFormState parentState)
        {
            if (manager.form != null)
            {
                if (throwExceptionIfAlreadyOpened)
                    throw new InvalidOperationException("A splash form is already shown.");
                CloseForm(false);
            }
            Form form = (Form)Activator.CreateInstance(formType);
            if (parentForm != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(parentForm.Left + (parentForm.Width - form.Width) / 2,
                    parentForm.Top + (parentForm.Height - form.Height) / 2);
                // The caller's thread is busy while the form shows, so its window takes no input.
                parentForm.Enabled = false;
                manager.lockedParent = parentForm;
            }
            manager.form = form;
            form.Show();
            Application.DoEvents();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            Form form = manager.form;
            if (form == null)
            {
                if (throwExceptionIfAlreadyClosed)
                    throw new InvalidOperationException("No splash form is shown.");
                return;
            }
            manager.form = null;
            Unlock();
            Run(form, form.Close);
        }

        // Lets a shown wait form paint and take clicks while the caller works (the report pages).
        internal static void ProcessEvents()
        {
            if (manager.form != null)
                Application.DoEvents();
        }

        static void Unlock()
        {
            if (manager.lockedParent != null)
            {
                manager.lockedParent.Enabled = true;
                manager.lockedParent = null;
            }
        }

        public void SetWaitFormDescription(string description)
        {
            if (form is WaitForm waitForm)
                Run(waitForm, () => waitForm.SetDescription(description));
        }

        public void SendCommand(Enum cmd, object arg)
        {
            if (form is WaitForm waitForm)
                Run(waitForm, () => waitForm.ProcessCommand(cmd, arg));
        }

        // Applies a call to the form and lets it paint and take clicks; a call from another
        // thread (a file watcher's) is passed to the form's thread.
        static void Run(Form form, Action action)
        {
            if (form.IsDisposed)
                return;
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new MethodInvoker(() => { if (!form.IsDisposed) action(); }));
                return;
            }
            action();
            Application.DoEvents();
        }
    }
}
