// Stand-in for DevExpress XtraForm, XtraUserControl and XtraMessageBox (DevExpress.XtraEditors),
// built on System.Windows.Forms Form, UserControl and MessageBox.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        readonly UserLookAndFeel lookAndFeel;
        public XtraForm() { lookAndFeel = new UserLookAndFeel(this); }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        // A form closed during its Load is never shown (Mono's Form would still raise Shown).
        protected override void OnShown(System.EventArgs e)
        {
            if (!IsDisposed && !Disposing) base.OnShown(e);
        }
    }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
