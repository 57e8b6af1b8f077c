/*
 * Collects a message and an optional reply e-mail, then sends them with the kind the caller gives,
 * which also becomes the window title. The dialog closes only after a successful response.
 */
using System;
using System.Windows.Forms;

namespace MS.Programs
{
    /// <summary>
    /// A message to the maker: a bug found or an idea, with an optional e-mail for the answer.
    /// </summary>
    internal partial class FrmFeedback : Form
    {
        private readonly Program _program;
        private readonly string _kind;

        public FrmFeedback(Program program, string kind)
        {
            InitializeComponent();
            _program = program;
            _kind = kind;
            Text = kind;
        }

        private async void Send_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only messages are stopped here, before any request is made.
            if (string.IsNullOrWhiteSpace(txtMessage.Text))
            {
                MessageBox.Show("Напишите сообщение", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            btnSend.Enabled = false;
            try
            {
                // The e-mail is trimmed and may be empty; the message is sent exactly as typed.
                var response = await _program.SendFeedback(_kind, txtEmail.Text.Trim(), txtMessage.Text);
                // A non-success status throws here and lands in the catch, so the form stays open
                // with the message intact.
                response.EnsureSuccessStatusCode();
                MessageBox.Show("Спасибо! Сообщение отправлено.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось отправить сообщение: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnSend.Enabled = true;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
