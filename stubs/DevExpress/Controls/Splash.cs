// Stand-in for the DevExpress WinForms controls: wait forms and the splash screen manager
// (DevExpress.XtraWaitForm, DevExpress.XtraSplashScreen). The wait form runs on a thread of its own;
// descriptions and commands are passed to it with BeginInvoke.
using System;
using System.Drawing;
using System.Threading;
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
            Rectangle parentBounds = parentForm != null ? parentForm.Bounds : Rectangle.Empty;
            if (parentState == ParentFormState.Locked && parentForm != null)
            {
                parentForm.Enabled = false;
                manager.lockedParent = parentForm;
            }
            // The form runs its own message loop, so it paints and takes clicks (a cancel button)
            // while the calling thread works.
            Form form = null;
            Exception error = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                try
                {
                    form = (Form)Activator.CreateInstance(formType);
                    if (!parentBounds.IsEmpty)
                    {
                        form.StartPosition = FormStartPosition.Manual;
                        form.Location = new Point(parentBounds.X + (parentBounds.Width - form.Width) / 2,
                            parentBounds.Y + (parentBounds.Height - form.Height) / 2);
                    }
                    form.Shown += (s, e) => shown.Set();
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
                shown.Set();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            shown.WaitOne();
            if (error != null)
            {
                Unlock();
                throw new InvalidOperationException("The splash form could not be shown.", error);
            }
            manager.form = form;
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

        // Passes a call to the form's own thread.
        static void Run(Form form, Action action)
        {
            try
            {
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    if (!form.IsDisposed)
                        action();
                }));
            }
            catch (InvalidOperationException)
            {
                // The form has already closed.
            }
        }
    }
}
