/*
 * Sends the trimmed key typed by the user to the program's activation call and reports the
 * outcome. A null refusal closes the dialog; a refusal text or any exception keeps it open for
 * another try.
 */
using System;
using System.Windows.Forms;

namespace MS.Programs
{
    /// <summary>
    /// Activation: the key the user types goes to the licence server, whose refusal is shown.
    /// </summary>
    internal partial class FrmActivate : Form
    {
        private readonly Program _program;

        public FrmActivate(Program program)
        {
            InitializeComponent();
            _program = program;
        }

        /// <summary>
        /// The button stays disabled during the await so a second click cannot send the key twice,
        /// and finally re-enables it on every path.
        /// </summary>
        private async void Activate_Click(object sender, EventArgs e)
        {
            btnActivate.Enabled = false;
            try
            {
                string refusal = await _program.Activate(txtKey.Text.Trim());
                // Null means the key was accepted; any other string is the server's reason for
                // refusing it.
                if (refusal != null)
                {
                    MessageBox.Show("Ключ не принят: " + refusal, "Активация", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("Программа активирована", "Активация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось связаться с сервером активации: " + ex.Message, "Активация", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnActivate.Enabled = true;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
