/*
 * Bare dialog; code in this assembly drives its internal label, bar and button.
 */
using System.Windows.Forms;

namespace MS.ProgressBar
{
    internal partial class FrmProgress : Form
    {
        public FrmProgress()
        {
            InitializeComponent();
        }
    }
}
