// Stand-in for DevExpress.XtraSplashScreen (SplashScreenManager, SplashScreen, SplashFormStartPosition):
// shows the program's own splash form (a SplashScreen subclass) non-modal and topmost, and passes
// SendCommand to its ProcessCommand. Fading is not done.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual }

    /// <summary>Base of splash forms: borderless, topmost, no taskbar button.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Receives SplashScreenManager.SendCommand; subclasses override it.</summary>
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class SplashScreenManager
    {
        static SplashScreenManager current;
        SplashScreen form;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { }

        /// <summary>The manager of the splash form on screen (null when none is shown).</summary>
        public static SplashScreenManager Default { get { return current; } }

        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut,
            bool throwExceptionIfAlreadyOpened, SplashFormStartPosition startPos, Point location)
        {
            if (parentForm != null && parentForm.IsHandleCreated && parentForm.InvokeRequired)
            {
                parentForm.Invoke((MethodInvoker)(() => ShowForm(parentForm, splashFormType, useFadeIn, useFadeOut,
                    throwExceptionIfAlreadyOpened, startPos, location)));
                return;
            }
            if (current != null && current.form != null && !current.form.IsDisposed)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("The splash form is already shown.");
                return;
            }
            var m = new SplashScreenManager(parentForm, splashFormType, useFadeIn, useFadeOut);
            m.form = (SplashScreen)Activator.CreateInstance(splashFormType);
            if (startPos == SplashFormStartPosition.Manual)
            {
                m.form.StartPosition = FormStartPosition.Manual;
                m.form.Location = location;
            }
            else m.form.StartPosition = FormStartPosition.CenterScreen;
            m.form.TopMost = true;
            m.form.ShowInTaskbar = false;
            current = m;
            m.form.Show();
        }

        /// <summary>Closes the splash form on screen, if any.</summary>
        public static void CloseForm()
        {
            SplashScreenManager m = current;
            current = null;
            if (m == null || m.form == null || m.form.IsDisposed) return;
            SplashScreen f = m.form;
            if (f.InvokeRequired) f.Invoke((MethodInvoker)f.Close);
            else f.Close();
        }

        public void SendCommand(Enum cmd, object arg)
        {
            if (form == null || form.IsDisposed) return;
            if (form.InvokeRequired) form.Invoke((MethodInvoker)(() => form.ProcessCommand(cmd, arg)));
            else form.ProcessCommand(cmd, arg);
        }
    }
}
