/*
 * Empty test form that only builds its designer layout.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace alleTia.test
{
    public partial class testAGC : DevExpress.XtraEditors.XtraForm
    {
        public testAGC()
        {
            InitializeComponent();
        }
    }
}
